using UnityEngine;

/// <summary>
/// Paged reader for collected texts grouped into books. curBook and curText are 1-based, and
/// textsMat[curBook-1, curText-1] holds the text id shown on that page.
/// </summary>
public class BooksMenu : MonoBehaviour
{
	// access to static properties and methods of this class for any other class of the project
	public static BooksMenu menu = null;
	public bool isVisible = false;//true when this menu is showing
	private GUITexture bookBg;
	private GUITexture bookBack;
	private GUITexture bookBook;
	private GUITexture bookArUp;
	private GUITexture bookArDown;
	private GUITexture bookArLeft;
	private GUITexture bookArRight;
	private GUIText bookBackTxt;
	private GUIText bookTitleTxt;
	private GUIText bookPagTxt;
	private GUIText bookTextTxt;
	private enum opt {oBack,oUp,oDown,oLeft,oRight};//available options in this menu
	private opt selected;//selected option in this menu
	private Color curCol;//actual color of the current selected gui element
	
	public Texture book1;
	public Texture book2;
	public Texture book3;
	public Texture book4;
	public Texture book5;
	public int totBooks = 5;
	public int maxTexts = 10;
	/// <summary>
	/// Row i uses only its first topes[i] columns, so every topes entry must be at most maxTexts,
	/// and topes needs totBooks entries.
	/// </summary>
	public int[,] textsMat = new int[5,10];
	/// <summary>
	/// Pages per book. They add up to 40, so Texts must hold at least 40 entries when
	/// refreshTextsArray runs.
	/// </summary>
	public int[] topes = {7,7,9,10,7};
	private Texture[] booksSpr = new Texture[5];
	/// <summary>
	/// Page count of the current book, set by refreshText. The page arrows wrap against it.
	/// </summary>
	public int curTope = 7;
	public int curBook = 1;
	public int curText = 1;
	/// <summary>
	/// Stays true if no Texts object existed at Start; refreshText then returns without changing
	/// anything.
	/// </summary>
	public bool isTxtMatEmpty = true;
	
	//access this instance of the class
	void Awake()
	{
		menu = this;
	}

	void Start()
	{
		bookBg = GameObject.Find("bookBg").GetComponent<GUITexture>();
		bookBack = GameObject.Find("bookBack").GetComponent<GUITexture>();
		bookBook = GameObject.Find("bookBook").GetComponent<GUITexture>();
		bookArUp = GameObject.Find("bookArUp").GetComponent<GUITexture>();
		bookArDown = GameObject.Find("bookArDown").GetComponent<GUITexture>();
		bookArLeft = GameObject.Find("bookArLeft").GetComponent<GUITexture>();
		bookArRight = GameObject.Find("bookArRight").GetComponent<GUITexture>();
		bookBackTxt = GameObject.Find("bookBackTxt").GetComponent<GUIText>();
		bookTitleTxt = GameObject.Find("bookTitleTxt").GetComponent<GUIText>();
		bookPagTxt = GameObject.Find("bookPagTxt").GetComponent<GUIText>();
		bookTextTxt = GameObject.Find("bookTextTxt").GetComponent<GUIText>();
		
		//initialize curCol as the color of the back option
		curCol = bookBack.color;
		
		//resize all the gui elements of this menu and scale their text
		Utils.ResizeGUITexturesInGroup(this.gameObject,WigoGame.scrHeight);
		bookBackTxt.fontSize = Utils.ScaledFontSize(bookBackTxt.fontSize);
		bookTitleTxt.fontSize = Utils.ScaledFontSize(bookTitleTxt.fontSize);
		bookPagTxt.fontSize = Utils.ScaledFontSize(bookPagTxt.fontSize);
		bookTextTxt.fontSize = Utils.ScaledFontSize(bookTextTxt.fontSize);
		
		//position all the gui elements of this menu
		float kk,hh,ww;
		float xx,yy,bgWidth;

		// Centre the background. Its origin (xo, yo), height (hh) and width (bgWidth) anchor every
		// other element. Example: an 800x600 background on a 1024x768 screen gets origin (112,
		// 84).
		kk = bookBg.pixelInset.height;
		ww = bookBg.pixelInset.width;
		xx = Screen.width/2 - ww/2;
		yy = Screen.height/2 - kk/2;
		bookBg.pixelInset = new Rect(xx,yy,ww,kk);
		
		hh = kk;
		bgWidth = ww;
		float xo = xx;
		float yo = yy;
		
		kk = bookBack.pixelInset.height;
		ww = bookBack.pixelInset.width;
		// Bottom-right corner of the background, inset by 3/16 of the button height on both axes;
		// pixelInset y counts up from the bottom.
		xx = xo+bgWidth-ww-kk*3/16;
		yy = yo+kk*3/16;
		bookBack.pixelInset = new Rect(xx,yy,ww,kk);
		
		kk = bookBook.pixelInset.height;
		ww = bookBook.pixelInset.width;
		xx = xo+ww;
		// The vertical offset is derived from the icon's width, not its height.
		yy = yo+hh-ww*3/2;
		bookBook.pixelInset = new Rect(xx,yy,ww,kk);
		
		// All four arrows take bookArUp's size, so the other arrow textures are assumed to match
		// it.
		kk = bookArUp.pixelInset.height;
		ww = bookArUp.pixelInset.width;
		xx = Screen.width/2-ww/2;
		// Up and down sit on the top and bottom edges, a quarter of their height outside them.
		// Left and right sit on the side edges, a quarter of their width outside, centred
		// vertically.
		yy = yo+hh-kk*3/4;
		bookArUp.pixelInset = new Rect(xx,yy,ww,kk);
		xx = Screen.width/2-ww/2;
		yy = yo-kk*1/4;
		bookArDown.pixelInset = new Rect(xx,yy,ww,kk);
		xx = xo-ww/4;
		yy =  Screen.height/2-kk*1/2;
		bookArLeft.pixelInset = new Rect(xx,yy,ww,kk);
		xx = xo+bgWidth-ww*3/4;
		yy =  Screen.height/2-kk*1/2;
		bookArRight.pixelInset = new Rect(xx,yy,ww,kk);
		
		xx = bookBack.pixelInset.x + bookBack.pixelInset.width/2;
		yy = bookBack.pixelInset.y + bookBack.pixelInset.height/2;
		bookBackTxt.pixelOffset = new Vector2(xx,yy);
		
		// Title starts a quarter of the icon width past the icon's right edge. The page counter
		// below shares its height near the right edge.
		xx = bookBook.pixelInset.x + bookBook.pixelInset.width*5/4;
		yy = bookBook.pixelInset.y + bookBook.pixelInset.height/2;
		bookTitleTxt.pixelOffset = new Vector2(xx,yy);
		xx = xo+bgWidth-bookBook.pixelInset.width;
		bookPagTxt.pixelOffset = new Vector2(xx,yy);
		
		xx = xo+bookBook.pixelInset.width*3/4;
		// Body text starts 5/8 of the icon height below the title line.
		yy -= bookBook.pixelInset.height*5/8;
		bookTextTxt.pixelOffset = new Vector2(xx,yy);
		// refreshText replaces this whenever the menu is shown, unless the text matrix is still
		// empty.
		bookTextTxt.text = "Las reuniones donde las brujas\njuntan su magia y poder para\nlograr cosas excepcionales son\nexactamente a las 12:00 horas,\na las 15:00 horas y a las\n18:00 horas.";
	
		//set selected option in this menu
		selected = opt.oBack;
		
		//disable this menu
		hide();
		
		// These still run after hide() has deactivated the object, since the rest of Start
		// executes regardless.
		fillBooksSprites();
		refreshTextsArray();
	}
	
	void Update()  
	{
		if(!isVisible)//exit if this menu is not showing
			return;
			
		// A press is not handled here while the pause menu is open.
		if(PauseMenu.menu.isVisible)//exit if the PauseMenu is visible
			return;

		//highlight selection while moving the mouse over the buttons						
		Color c = Color.white;//hover color
		if(!WigoGame.deviceMode)
		{		
			//some buttons highlight when a selection is being made with keyboard
			bool sUp = false;
			bool sDown = false;
			bool sLeft = false;
			bool sRight = false;
				
			//detect key depending on the Platform
			//remember the destination platform is WebGL, but it can be played with android device too	
				
			//detect key up
			sUp = Input.GetKeyUp(KeyCode.UpArrow);
			// GetKeyUp moves the selection one step per key release, not once per frame held. Keys
			// released in the same frame are applied in the order Up, Down, Left, Right.
			sDown = Input.GetKeyUp(KeyCode.DownArrow);
			sLeft = Input.GetKeyUp(KeyCode.LeftArrow);
			sRight = Input.GetKeyUp(KeyCode.RightArrow);

			//the Device mode is false, the player has pressed 
			//a keyboard key or a mouse button and we need to 
			//know wwhat key has been pressed to highlight 
			//the appropriate menu button or control 
			if(sUp)
			{
				// The moves are a hand-made table, not a grid. For example, Up from Back goes to
				// Right. Back is reachable only by Down from Right or Right from Down.
				if(selected == opt.oBack)
					selected = opt.oRight;
				else if(selected == opt.oUp)
					selected = opt.oDown;
				else if(selected == opt.oDown)
					selected = opt.oUp;
				else if(selected == opt.oLeft)
					selected = opt.oUp;
				else if(selected == opt.oRight)
					selected = opt.oUp;
			}
			if(sDown)
			{
				if(selected == opt.oBack)
					selected = opt.oRight;
				else if(selected == opt.oUp)
					selected = opt.oDown;
				else if(selected == opt.oDown)
					selected = opt.oUp;
				else if(selected == opt.oLeft)
					selected = opt.oDown;
				else if(selected == opt.oRight)
					selected = opt.oBack;
			}
			if(sLeft)
			{
				if(selected == opt.oBack)
					selected = opt.oDown;
				else if(selected == opt.oUp)
					selected = opt.oLeft;
				else if(selected == opt.oDown)
					selected = opt.oLeft;
				else if(selected == opt.oLeft)
					selected = opt.oRight;
				else if(selected == opt.oRight)
					selected = opt.oLeft;
			}
			if(sRight)
			{
				if(selected == opt.oBack)
					selected = opt.oDown;
				else if(selected == opt.oUp)
					selected = opt.oRight;
				else if(selected == opt.oDown)
					selected = opt.oBack;
				else if(selected == opt.oLeft)
					selected = opt.oRight;
				else if(selected == opt.oRight)
					selected = opt.oLeft;
			}
				
			//high light the selected button or control
			if(selected == opt.oBack)
			{
				// Exactly one control is white. The rest return to curCol, the colour read from
				// the Back button in Start.
				bookBack.color = c;
				bookArUp.color = curCol;
				bookArDown.color = curCol;
				bookArLeft.color = curCol;
				bookArRight.color = curCol;
			}
			if(selected == opt.oUp)
			{
				bookArUp.color = c;
				bookBack.color = curCol;
				bookArDown.color = curCol;
				bookArLeft.color = curCol;
				bookArRight.color = curCol;
			}
			if(selected == opt.oDown)
			{
				bookArDown.color = c;
				bookBack.color = curCol;
				bookArUp.color = curCol;
				bookArLeft.color = curCol;
				bookArRight.color = curCol;
			}
			if(selected == opt.oLeft)
			{
				bookArLeft.color = c;
				bookBack.color = curCol;
				bookArUp.color = curCol;
				bookArDown.color = curCol;
				bookArRight.color = curCol;
			}
			if(selected == opt.oRight)
			{
				bookArRight.color = c;
				bookBack.color = curCol;
				bookArUp.color = curCol;
				bookArDown.color = curCol;
				bookArLeft.color = curCol;
			}
			
			//see if the player has pressed or not the mouse buttons
			bool db = Input.GetButtonDown("Fire1");
			db |= Input.GetButtonDown("Fire2");
			db |= Input.GetButtonDown("Jump");
			// Activation acts on the keyboard selection, whatever the pointer is over.
			if(db)//the player has pressed something 
			{
				//do something depending on the button or option the player has pressed
				if(selected == opt.oBack)
					backOp();
				if(selected == opt.oUp)
					arUpOp();
				if(selected == opt.oDown)
					arDownOp();
				if(selected == opt.oLeft)
					arLeftOp();
				if(selected == opt.oRight)
					arRightOp();
			} 
						 
		}		
		if(WigoGame.deviceMode)//this platform is mobile
		{
			int nFingers = Input.touchCount; //amount of touches
			if(nFingers == 0)
				return;
				
			for (int i = 0; i < nFingers; i++)
			{
				Touch t = Input.GetTouch(i);
				if( t.phase == TouchPhase.Began)//button is pressed
				{
					// A press only highlights; the action fires on release.
					if(bookBack.HitTest(t.position))
					{
						bookBack.color = c;	
					}
					if(bookArUp.HitTest(t.position))
					{
						bookArUp.color = c;	
					}
					if(bookArDown.HitTest(t.position))
					{
						bookArDown.color = c;	
					}
					if(bookArLeft.HitTest(t.position))
					{
						bookArLeft.color = c;	
					}
					if(bookArRight.HitTest(t.position))
					{
						bookArRight.color = c;	
					}
				}
				// All colours reset first, then the button under the lifting finger fires. A press
				// that slides onto another button therefore triggers the second one.
				if( t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled )//button is released
				{
					//return colors
					bookBack.color = curCol;
					bookArUp.color = curCol;
					bookArDown.color = curCol;
					bookArLeft.color = curCol;
					bookArRight.color = curCol;
					
					//do something depending on the button being pressed
					if(bookBack.HitTest(t.position))
						backOp();
					if(bookArUp.HitTest(t.position))
						arUpOp();
					if(bookArDown.HitTest(t.position))
						arDownOp();
					if(bookArLeft.HitTest(t.position))
						arLeftOp();
					if(bookArRight.HitTest(t.position))
						arRightOp();
				}	
			}
		}
	}
	
	/// <summary>
	/// Clear the static so later lookups do not reach a destroyed instance.
	/// </summary>
	void OnDestroy()
	{
        menu = null;
    }
	
	//show this menu
	public void show()
	{	
		this.enabled = true;
		// Character input stays blocked while the reader is open.
		WigoController.wigo.allowAction = false;
		WigoController.wigo.allowMove = false;
		
		this.gameObject.SetActive(true);
		
		bookBack.color = curCol;
		bookArUp.color = curCol;
		bookArDown.color = curCol;
		bookArLeft.color = curCol;
		bookArRight.color = curCol;
		
		refreshText();
		
		isVisible = true;		
	}
	
	//hide this menu
	public void hide()
	{
		// Control returns to the character only if no other overlay is showing. This reads
		// MainText.txt, MsgText.msg and PauseMenu.menu, so they must be set before the call from
		// Start.
		bool go = !(MainText.txt.isVisible || MsgText.msg.isVisible || PauseMenu.menu.isVisible);

		WigoController.wigo.allowAction = go;
		WigoController.wigo.allowMove = go;

		isVisible = false;	
		this.gameObject.SetActive(false);
		this.enabled = false;
	}
	
	//fill the array of sprites with the images that will be showed in the texture book
	void fillBooksSprites()
	{
		booksSpr[0] = book1;
		booksSpr[1] = book2;
		booksSpr[2] = book3;
		booksSpr[3] = book4;
		booksSpr[4] = book5;
	}
	
	//fill the matrix with texts indexes
	void refreshTextsArray()
	{
		//the Texts object has not been created
		if(WigoGame.te == null)
			return;
			
		int tope;
		int textPos = 0;
			
		for(int i=0; i<totBooks; i++)//rows
		{
			tope = topes[i];//here is set the number of columns
			for(int j=0; j<tope; j++)//columns
			{	
				// Ids are taken in order. Book 1 gets entries 0-6, book 2 gets 7-13, book 3 gets
				// 14-22, book 4 gets 23-32 and book 5 gets 33-39.
				textsMat[i,j] = WigoGame.te.Texts[textPos].id;
				textPos++;
			}
		}
		
		isTxtMatEmpty = false;
	}
	
	//do the refreshing i.e. print all necessary info related with the text
	public void refreshText()
	{
		if(isTxtMatEmpty)
			return;
			
		//get curtope depending on the actual book
		curTope = topes[curBook-1];
		
		//get text index
		int textIndex = textsMat[curBook-1,curText-1];
		
		//set book texture
		bookBook.texture = booksSpr[curBook-1];

		//set label of back
		TextItems.txt.setId(-120);//-120 is the id for Back in the TextItems class	
		// TextItems holds a single current item, so the Back label must be read before
		// setId(textIndex) replaces it.
		bookBackTxt.text = TextItems.txt.text;
		
		//set title
		TextItems.txt.setId(textIndex);
		bookTitleTxt.text = TextItems.txt.title;
		
		//get total pages
		int tope = topes[curBook-1];
		
		bookPagTxt.text = "pag "+curText+" / "+tope;
		
		// viewed is looked up at position textIndex-1, which assumes text ids are 1-based and
		// equal to position plus one.
		bool isViewed = WigoGame.te.Texts[textIndex-1].viewed;
		bookTextTxt.text = string.Empty;
		// An unviewed text shows its title and page count with an empty body.
		if(isViewed)
		{
			foreach(string aline in TextItems.txt.strings)
			{
				bookTextTxt.text += aline;
			}
		}

	}
	
	//'Previous book' option
	private void arUpOp()
	{
		// Wraps from book 1 to totBooks, and the page restarts at 1.
		curBook--;
		if(curBook <= 0)
			curBook = totBooks;
		curText = 1;
		refreshText();
		
		SoundEffects.Instance.PlayCoin();
	}
	
	//'Next book' option
	private void arDownOp()
	{
		curBook++;
		if(curBook > totBooks)
			curBook = 1;
		curText = 1;
		refreshText();
		
		SoundEffects.Instance.PlayCoin();
	}
	
	//'Next text' option
	private void arRightOp()
	{
		curText++;
		// curTope is the page count recorded by the last refreshText.
		if(curText > curTope)
			curText = 1;
		refreshText();

		SoundEffects.Instance.PlayCoin();
	}
	
	//'Previous text' option
	private void arLeftOp()
	{
		curText--;
		if(curText <= 0)
			curText = curTope;
		refreshText();
		
		SoundEffects.Instance.PlayCoin();
	}
	
	//'Back' option
	private void backOp()
	{
		// The sound plays before hide deactivates this object.
		SoundEffects.Instance.PlayCoin();
		hide();
	}
}
