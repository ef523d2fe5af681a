/*
 * Sets up each level. Awake publishes currentLvl as WigoGame.puzLvl before any Start runs. Start
 * then shows the level title from text id -200 minus the level and starts or stops the inside
 * music. When WigoGame.backed is set, it also moves Wigo beside the exit and faces him east.
 */
using UnityEngine;

public class Scene1 : MonoBehaviour {
	public string lvlName = string.Empty;
	
	public int currentLvl;
	
	void Awake(){
		WigoGame.puzLvl = currentLvl;
	}

	void Start () {
		string strLvl = string.Empty;
		if(currentLvl < 10) strLvl = "0";
		strLvl += currentLvl;
		setLvlName ();
		TitleText.title.showText (5, lvlName);
		
		// insideMusic
		playMusic();
		checkBacked ();
	}
	
	private void setLvlName(){
		int varId = -200;
		// Level 3 gives id -203.
		varId -= currentLvl;
		TextItems.txt.setId (varId);
		lvlName = TextItems.txt.text;
	}
	
	private void playMusic(){
		if(InsideMusic.Instance == null) return;
		if(WigoGame.getBlockMusic() == 1) return;
		if(WigoGame.puzLvl == 11) { 
			InsideMusic.Instance.Stop();
			return;
		}
		InsideMusic.Instance.Play();
	}
	
	private void checkBacked(){
		if(!WigoGame.backed) return;
		
		// arreglar la posicion de wigo
		checkBackPos();
	}
	
	private void checkBackPos(){
		if(NextLvl.exit == null) return;
		
		Vector3 wigoPos = WigoController.wigo.transform.position;
		Vector3 nextLvlExit = NextLvl.exit.transform.position;
		
		// These are exact float comparisons: only an exit at x 6.4 or -6.4 moves Wigo, and any
		// other exit leaves his position unchanged.
		if(nextLvlExit.x == 6.4f){
			wigoPos.x = 4.8f;
			wigoPos.y = 4f;
		}
		
		if(NextLvl.exit.transform.position.x == -6.4f){
			wigoPos.x = -4.8f;
			wigoPos.y = -4f;
		}
		
		WigoController.wigo.transform.position = wigoPos;
		
		WigoController.wigo.facingE = true;
		WigoController.wigo.facingW = false;
		WigoController.wigo.facingN = false;
		WigoController.wigo.facingS = false;
		WigoController.wigo.startFacing();
	}
}
