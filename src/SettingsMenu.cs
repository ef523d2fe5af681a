using UnityEngine;

/// <summary>
/// Settings of the title screen: language, music and sound effects, saved through WigoGame.
/// </summary>
public class SettingsMenu : MonoBehaviour
{
	// access to static properties and methods of this class for any other class of the project
	public static SettingsMenu setMenu = null;
	public bool isVisible = false;//true when this menu is showing
	private GUITexture setBg;
	private GUIText setTitleTxt;
	private enum opt {oLanguage,oMusic,oSound,oBack};//available options in this menu, top to bottom
	private string[] optNames = {"setLanguage","setMusic","setSound","setBack"};
	private GUITexture[] optButtons = new GUITexture[4];
	private GUIText[] optLabels = new GUIText[4];
	private Color curCol;//color of the buttons when not pressed
	private AudioSource bgMusic;
	private bool langChanged;//the title is loaded again on Back so its buttons take the language

	//access this instance of the class
	void Awake()
	{
		setMenu = this;
	}

	void Start()
	{
		setBg = GameObject.Find("setBg").GetComponent<GUITexture>();
		setTitleTxt = GameObject.Find("setTitleTxt").GetComponent<GUIText>();
		bgMusic = GameObject.Find("bgMusic").GetComponent<AudioSource>();

		for(int i = 0; i < optButtons.Length; i++)
		{
			optButtons[i] = GameObject.Find(optNames[i]).GetComponent<GUITexture>();
			optLabels[i] = GameObject.Find(optNames[i]+"Txt").GetComponent<GUIText>();
			optLabels[i].fontSize = Utils.ScaledFontSize(optLabels[i].fontSize);
		}
		curCol = optButtons[0].color;

		//resize and position all the gui elements of this menu, the title above the buttons
		Utils.ResizeGUITexturesInGroup(this.gameObject,WigoGame.scrHeight);
		setTitleTxt.fontSize = Utils.ScaledFontSize(setTitleTxt.fontSize);
		Utils.PlaceMenuColumn(setBg,optButtons,optLabels);
		setTitleTxt.pixelOffset = new Vector2(Screen.width/2,setBg.pixelInset.y+setBg.pixelInset.height*9/10);

		hide();
	}

	void Update()
	{
		if(!isVisible)//exit if this menu is not showing
			return;

		// A press only highlights; the action fires on release.
		int released = Utils.ReleasedButton(optButtons,curCol);
		if(released >= 0)
			choose((opt)released);
	}

	void OnDestroy()
	{
		setMenu = null;
	}

	//show this menu; the title screen has no Wigo to stop
	public void show()
	{
		this.enabled = true;
		this.gameObject.SetActive(true);
		langChanged = false;
		refreshLabels();
		isVisible = true;
	}

	//hide this menu
	public void hide()
	{
		isVisible = false;
		this.gameObject.SetActive(false);
		this.enabled = false;
	}

	//write every label in the current language
	private void refreshLabels()
	{
		TextItems.txt.setId(-111);//-111 is the id for Settings in the TextItems class
		setTitleTxt.text = TextItems.txt.text;
		TextItems.txt.setId(-106);
		optLabels[(int)opt.oLanguage].text = TextItems.txt.text;
		optLabels[(int)opt.oMusic].text = onOffLabel(-107,WigoGame.getBlockMusic());
		optLabels[(int)opt.oSound].text = onOffLabel(-108,WigoGame.getBlockSound());
		TextItems.txt.setId(-120);
		optLabels[(int)opt.oBack].text = TextItems.txt.text;
	}

	//the label of a toggle followed by On (-109) or Off (-110)
	private string onOffLabel(int _id, int _blocked)
	{
		TextItems.txt.setId(_id);
		string label = TextItems.txt.text + " ";
		TextItems.txt.setId(_blocked == 1 ? -110 : -109);
		return label + TextItems.txt.text;
	}

	private void choose(opt _selected)
	{
		// Played before the sound setting flips, so turning sound off is still heard.
		SoundEffects.Instance.PlayCoin();

		if(_selected == opt.oLanguage)
		{
			// Saved as 0 for English and 1 for Spanish, as TextItems.getSavedLanguage reads it.
			if(TextItems.txt.language == TextItems.lang.lEn)
			{
				TextItems.txt.setLanguage(TextItems.lang.lEs);
				WigoGame.setLanguage(1);
			}
			else
			{
				TextItems.txt.setLanguage(TextItems.lang.lEn);
				WigoGame.setLanguage(0);
			}
			langChanged = !langChanged;
		}
		if(_selected == opt.oMusic)
		{
			// blkMusic 1 blocks music; the title mutes its music as WigoGame.Awake does.
			WigoGame.setBlockMusic(1-WigoGame.getBlockMusic());
			bgMusic.mute = WigoGame.getBlockMusic() == 1;
		}
		if(_selected == opt.oSound)
			WigoGame.setBlockSound(1-WigoGame.getBlockSound());
		if(_selected == opt.oBack)
		{
			hide();
			if(langChanged)
				Application.LoadLevel("title");
			return;
		}

		refreshLabels();
	}
}
