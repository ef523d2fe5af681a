/*
 * Sets up game-wide state when a scene loads: the input mode, an uncapped frame rate, background
 * music muting from the stored preference, hidden touch controls, and the path of an XML file of
 * viewed texts in the persistent data folder. Static helpers load, reset and save that file
 * through TextElements. Other helpers store the level, language and sound preferences in
 * PlayerPrefs. The XML helpers depend on Start having set fullPath.
 */
using UnityEngine;
using System.IO;

public class WigoGame : MonoBehaviour {
	public static bool deviceMode, isDemo = false;
	public static int scrHeight = 128, puzLvl = 1, totalTexts = 40;
	public static bool backed = false;
	private bool isDevice = true;
	
	private static string textsFileName = "texts.xml";
	private static string fullPath;		
	private GameObject touchCtrls, bgMusic;
	public static TextElements te;

	void Awake() {
		deviceMode = isDevice;
		Application.targetFrameRate = -1;
		bgMusic = GameObject.Find("bgMusic");
		// A stored blkMusic of 1 mutes the music on the title scene and disables its AudioSource
		// in other scenes. PlayerPrefs.GetInt returns 0 for a missing key, so music plays by
		// default.
		if(bgMusic != null && getBlockMusic() == 1) {
			if(Application.loadedLevelName == "title") {
				bgMusic.GetComponent<AudioSource>().mute = true;
			} else {
				bgMusic.GetComponent<AudioSource>().enabled = false;
			}
		}
	}
	
	void Start() {
	    touchCtrls = GameObject.Find("GUIControls");
		if(deviceMode == false) Utils.HideGUITexturesInGroup(touchCtrls);
		fullPath = Path.Combine(Application.persistentDataPath, textsFileName);
	}
	
	static void initializeTexts() {
		if(te == null) return;
		for(int i = 0; i < totalTexts; i++) {
			te.Texts[i].id = i + 1;
			te.Texts[i].viewed = false;
		}
	}

	public static void clearTextsXml() {
		te = new TextElements(totalTexts);
		initializeTexts();
		te.Save(fullPath);
		Debug.Log("Guardado: " + fullPath);
	}
	
	public static void readTextsXml() {
		if(!File.Exists(fullPath)) {
			clearTextsXml();
			return;
		}
		te = TextElements.Load(fullPath);
		Debug.Log("Cargado");
	}
	
	public static void writeTextsXml() {
		if(te == null) return;
		te.Save(fullPath);
		Debug.Log("Guardado: " + fullPath);
	}

	public static void markTextAsViewed(int _id) {
		if(te == null) return;
		// Ids are 1-based, as initializeTexts assigns them, so _id 1 maps to Texts[0] and an _id
		// of 0 indexes -1 and throws.
		te.Texts[_id - 1].viewed = true;
	}
	
	public static int getLvl() {
		return PlayerPrefs.GetInt("lvl");
	}

	public static void setLvl(int _lvl) {
		PlayerPrefs.SetInt("lvl", _lvl);
	}

	public static int getLanguage() {
		return PlayerPrefs.GetInt("language");
	}

	public static void setLanguage(int _lang) {
		PlayerPrefs.SetInt("language", _lang);
	}

	public static int getBlockMusic() {
		return PlayerPrefs.GetInt("blkMusic");
	}

	public static void setBlockMusic(int _blockM) {
		PlayerPrefs.SetInt("blkMusic", _blockM);
	}

	public static int getBlockSound() {
		return PlayerPrefs.GetInt("blkSound");
	}
	
	public static void setBlockSound(int _blockS) {
		PlayerPrefs.SetInt("blkSound", _blockS);
	}
}
