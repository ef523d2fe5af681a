using UnityEngine;

/// <summary>
/// Box for a short message, such as the time the clock tells; a tap closes it.
/// </summary>
public class MsgText : MonoBehaviour
{
	// access to static properties and methods of this class for any other class of the project
	public static MsgText msg = null;
	public bool isVisible = false;//true when this box is showing
	private bool pressed;//a touch began while the box was showing
	private GUITexture msgTextBg;
	private GUIText msgTextTxt;

	void Awake()
	{
		msg = this;
	}

	void Start()
	{
		msgTextBg = GameObject.Find("msgTextBg").GetComponent<GUITexture>();
		msgTextTxt = GameObject.Find("msgTextTxt").GetComponent<GUIText>();

		//resize the gui elements of this box and scale their text
		Utils.ResizeGUITexturesInGroup(this.gameObject,WigoGame.scrHeight);
		msgTextTxt.fontSize = Utils.ScaledFontSize(msgTextTxt.fontSize);

		// Centred on the screen, with the message at its centre.
		float kk = msgTextBg.pixelInset.height;
		float ww = msgTextBg.pixelInset.width;
		float xx = Screen.width/2 - ww/2;
		float yy = Screen.height/2 - kk/2;
		msgTextBg.pixelInset = new Rect(xx,yy,ww,kk);
		msgTextTxt.pixelOffset = new Vector2(Screen.width/2,Screen.height/2);

		hide();
	}

	void Update()
	{
		if(!isVisible)//exit if this box is not showing
			return;

		// As in MainText, only a touch that began while the box showed closes it.
		if(Utils.Tapped(ref pressed))
			hide();
	}

	void OnDestroy()
	{
		msg = null;
	}

	//show this box with a message
	public void show(string _msg)
	{
		this.enabled = true;
		WigoController.wigo.allowAction = false;
		WigoController.wigo.allowMove = false;

		this.gameObject.SetActive(true);

		msgTextTxt.text = _msg;
		pressed = false;
		isVisible = true;
	}

	//hide this box
	public void hide()
	{
		// Control returns to the character only if no other overlay is showing.
		bool go = !(MainText.txt.isVisible || PauseMenu.menu.isVisible || BooksMenu.menu.isVisible);

		WigoController.wigo.allowAction = go;
		WigoController.wigo.allowMove = go;

		isVisible = false;
		this.gameObject.SetActive(false);
		this.enabled = false;
	}
}
