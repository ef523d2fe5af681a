using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Text box for signs and collected texts: the title and one page of three lines, at the top of
/// the screen when showUp is set, else at the bottom. A tap turns the page; after the last page
/// the box closes.
/// </summary>
public class MainText : MonoBehaviour
{
	// access to static properties and methods of this class for any other class of the project
	public static MainText txt = null;
	public bool isVisible = false;//true when this box is showing
	public bool showUp;
	public string title;
	public List<string> strings = new List<string>();//pages, three lines each
	private int curPage;
	private bool pressed;//a touch began while the box was showing
	private GUITexture mainTextBg;
	private GUIText mainTextTitle;
	private GUIText mainTextTxt;

	void Awake()
	{
		txt = this;
	}

	void Start()
	{
		mainTextBg = GameObject.Find("mainTextBg").GetComponent<GUITexture>();
		mainTextTitle = GameObject.Find("mainTextTitle").GetComponent<GUIText>();
		mainTextTxt = GameObject.Find("mainTextTxt").GetComponent<GUIText>();

		//resize all the gui elements of this box and scale their text
		Utils.ResizeGUITexturesInGroup(this.gameObject,WigoGame.scrHeight);
		mainTextTitle.fontSize = Utils.ScaledFontSize(mainTextTitle.fontSize);
		mainTextTxt.fontSize = Utils.ScaledFontSize(mainTextTxt.fontSize);

		hide();
	}

	void Update()
	{
		if(!isVisible)//exit if this box is not showing
			return;

		// A tap is a touch that begins and ends while the box shows, so the touch that made Wigo
		// act does not close the box it opened.
		if(Utils.Tapped(ref pressed))
			nextPage();
	}

	void OnDestroy()
	{
		txt = null;
	}

	//empty the box before new content arrives
	public void initText()
	{
		title = string.Empty;
		strings.Clear();
		curPage = 0;
	}

	//show this box with its first page
	public void show()
	{
		this.enabled = true;
		WigoController.wigo.allowAction = false;
		WigoController.wigo.allowMove = false;

		this.gameObject.SetActive(true);

		// Centred, an eighth of its height from the top or bottom edge; the title and the page
		// start an eighth of its height in from its top-left corner.
		float kk = mainTextBg.pixelInset.height;
		float ww = mainTextBg.pixelInset.width;
		float xx = Screen.width/2 - ww/2;
		float yy = kk/8;
		if(showUp)
			yy = Screen.height - kk - kk/8;
		mainTextBg.pixelInset = new Rect(xx,yy,ww,kk);
		mainTextTitle.pixelOffset = new Vector2(xx+kk/8,yy+kk-kk/8);
		mainTextTxt.pixelOffset = new Vector2(xx+kk/8,yy+kk-kk*3/8);

		curPage = 0;
		pressed = false;
		mainTextTitle.text = title;
		mainTextTxt.text = strings[curPage];

		isVisible = true;
	}

	//hide this box
	public void hide()
	{
		// Control returns to the character only if no other overlay is showing.
		bool go = !(MsgText.msg.isVisible || PauseMenu.menu.isVisible || BooksMenu.menu.isVisible);

		WigoController.wigo.allowAction = go;
		WigoController.wigo.allowMove = go;

		isVisible = false;
		this.gameObject.SetActive(false);
		this.enabled = false;
	}

	//turn the page, or close the box after the last one
	private void nextPage()
	{
		curPage++;
		if(curPage >= strings.Count)
		{
			hide();
			return;
		}
		mainTextTxt.text = strings[curPage];
	}
}
