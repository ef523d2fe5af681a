using UnityEngine;

/// <summary>
/// Pause menu of the rooms: Continue, Retry, Books and Quit, in a column.
/// </summary>
public class PauseMenu : MonoBehaviour
{
	// access to static properties and methods of this class for any other class of the project
	public static PauseMenu menu = null;
	public bool isVisible = false;//true when this menu is showing
	private GUITexture pauseBg;
	private enum opt {oContinue,oRetry,oBooks,oQuit};//available options in this menu, top to bottom
	private string[] optNames = {"pauseContinue","pauseRetry","pauseBooks","pauseQuit"};
	private GUITexture[] optButtons = new GUITexture[4];
	private GUIText[] optLabels = new GUIText[4];
	private Color curCol;//color of the buttons when not pressed

	//access this instance of the class
	void Awake()
	{
		menu = this;
	}

	void Start()
	{
		pauseBg = GameObject.Find("pauseBg").GetComponent<GUITexture>();

		for(int i = 0; i < optButtons.Length; i++)
		{
			optButtons[i] = GameObject.Find(optNames[i]).GetComponent<GUITexture>();
			optLabels[i] = GameObject.Find(optNames[i]+"Txt").GetComponent<GUIText>();
			optLabels[i].fontSize = Utils.ScaledFontSize(optLabels[i].fontSize);
			//-102 Continue, -103 Retry, -104 Books and -105 Quit in the TextItems class
			TextItems.txt.setId(-102-i);
			optLabels[i].text = TextItems.txt.text;
		}
		curCol = optButtons[0].color;

		//resize and position all the gui elements of this menu
		Utils.ResizeGUITexturesInGroup(this.gameObject,WigoGame.scrHeight);
		Utils.PlaceMenuColumn(pauseBg,optButtons,optLabels);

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
		menu = null;
	}

	//show this menu
	public void show()
	{
		this.enabled = true;
		// Character input stays blocked while the menu is open.
		WigoController.wigo.allowAction = false;
		WigoController.wigo.allowMove = false;

		this.gameObject.SetActive(true);

		isVisible = true;
	}

	//hide this menu
	public void hide()
	{
		// Control returns to the character only if no other overlay is showing.
		bool go = !(MainText.txt.isVisible || MsgText.msg.isVisible || BooksMenu.menu.isVisible);

		WigoController.wigo.allowAction = go;
		WigoController.wigo.allowMove = go;

		isVisible = false;
		this.gameObject.SetActive(false);
		this.enabled = false;
	}

	private void choose(opt _selected)
	{
		SoundEffects.Instance.PlayCoin();

		if(_selected == opt.oContinue)
			hide();
		if(_selected == opt.oRetry)
			Application.LoadLevel(Application.loadedLevelName);
		if(_selected == opt.oBooks)
		{
			hide();
			BooksMenu.menu.show();
		}
		if(_selected == opt.oQuit)
			Application.LoadLevel("title");
	}
}
