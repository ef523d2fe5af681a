/*
 * Drives the title menu. Start checks for a saved level, sizes and places the textures and labels
 * around the screen centre, and hides them. Update then reveals the tower text, the fading title
 * and the buttons at rounded times of 2, 3 and 4 seconds, and jiggles three clouds. It takes the
 * player's choice by arrow keys and buttons or, in device mode, by touches. The chosen option
 * loads the saved level, starts a new game through the intro, or opens the settings menu; while
 * that menu is open, Update does nothing.
 */
using UnityEngine;

public class TitleScreen : MonoBehaviour {
	/// <summary>
	/// Overwritten in Start by checkGameSaved.
	/// </summary>
	public   bool hasSavedGame = true;
	private GameObject guiOptions;
	private GameObject guiTitle;
	
	private GUITexture guiTitleS;
	private GUITexture guiTowerText;
	private GUITexture guiContinue;
	private GUITexture guiNewGame;
	private GUITexture guiSettings;
	
	private GUIText guiContinueTxt;
	private GUIText guiNewGameTxt;
	private GUIText guiAbout;
	
	/// <summary>
	/// goContinue can only be selected when a saved game exists.
	/// </summary>
	enum gOpt{goContinue, goNew, goSettings}
	
	private gOpt selected;
	
	/// <summary>
	/// The unhighlighted colour, taken from guiNewGame at Start; the selected option is tinted
	/// white instead.
	/// </summary>
	private Color curCol; 
	
	private float timePassed;
	private float fadeTime;
	private float ftime;
	private bool showed1;
	private bool showed2;
	private bool showed3;
	
	private Transform cloud1;
	private Transform cloud2;
	private Transform cloud3;
	
	/// <summary>
	/// The resting x of each cloud; moveSides always places a cloud relative to these values, so
	/// the clouds never drift.
	/// </summary>
	private float xDefaC1;
	private float xDefaC2;
	private float xDefaC3;
	private float cloudMoveX = 0.3f;
	
	private Color c;
	/// <summary>
	/// animCnt and changed are shared by all three clouds, so the clouds move in the same phase.
	/// </summary>
	private int animCnt;
	private bool changed;
	
	void Start () {
		InsideMusic.Instance.Stop();
		// Must run before the layout below, which branches on hasSavedGame.
		checkGameSaved();

		// sets gameObjs
		guiOptions = GameObject.Find ("GUIOptions");
		guiTitle = GameObject.Find ("GUITitle");
		
		guiTitleS = GameObject.Find ("GUIGameTitle").GetComponent <GUITexture>();
		guiTowerText = GameObject.Find ("GUITowerText").GetComponent <GUITexture>();
		guiContinue = GameObject.Find ("GUIContinue").GetComponent <GUITexture>();
		guiNewGame = GameObject.Find ("GUINew").GetComponent <GUITexture>();
		guiContinueTxt = GameObject.Find ("GUIContinueTxt").GetComponent <GUIText>();
		guiNewGameTxt = GameObject.Find ("GUINewGameTxt").GetComponent <GUIText>();
		
		guiSettings = GameObject.Find ("GUISettings").GetComponent <GUITexture>();

		guiAbout = GameObject.Find ("GUIAbout").GetComponent <GUIText>();
		
		// find cloud
		cloud1 = GameObject.Find ("cloud1B").transform;
		cloud2 = GameObject.Find ("cloud2B").transform;
		cloud3 = GameObject.Find ("cloud3B").transform;
		
		xDefaC1 = cloud1.position.x;
		xDefaC2 = cloud2.position.x;
		xDefaC3 = cloud3.position.x;
		
		curCol = guiNewGame.color;
		
		// Resizing comes first because every position below is computed from the scaled widths and
		// heights.
		resizeGUI();
		
		guiContinueTxt.fontSize = Utils.ScaledFontSize (guiContinueTxt.fontSize);
		guiNewGameTxt.fontSize = Utils.ScaledFontSize (guiNewGameTxt.fontSize);
		
		TextItems.txt.setId(-101);
		guiNewGameTxt.text = TextItems.txt.text;
		
		TextItems.txt.setId(-102);
		guiContinueTxt.text = TextItems.txt.text;
		
		guiAbout.fontSize = Utils.ScaledFontSize (guiAbout.fontSize);
		
		// Sets the x of each child texture so that it is centred horizontally; the code below
		// reads those x values, so this order matters.
		centerGUI (guiOptions);
		centerGUI (guiTitle);
		
		float guiTitleSX = guiTitleS.pixelInset.x;
		float guiTitleSY = Screen.height / 2 - (guiTitleS.pixelInset.height / 2);
		float guiTitleSW = guiTitleS.pixelInset.width;
		float guiTitleSH = guiTitleS.pixelInset.height;
		
		guiTitleS.pixelInset = new Rect (guiTitleSX, guiTitleSY,  guiTitleSW, guiTitleSH);
		guiTitleS.enabled = false;
		c = guiTitleS.color;
		
		float towerTextX = guiTowerText.pixelInset.x;
		// The tower text sits at 95% of the title's height above the title's bottom edge.
		float towerTextY = guiTitleS.pixelInset.y + (guiTitleS.pixelInset.height * 0.95f);
		float towerTextW = guiTowerText.pixelInset.width;
		float towerTextH = guiTowerText.pixelInset.height;
		
		guiTowerText.pixelInset = new Rect (towerTextX, towerTextY, towerTextW, towerTextH);
		guiTowerText.enabled = false;	
		
		if(hasSavedGame){
			// Continue moves left of centre by half its width plus an eighth of its height, and
			// New Game moves right by the same amounts, leaving a gap of a quarter of the height.
			// With two 200×80 textures centred at W/2-100, Continue lands at W/2-210 and New Game
			// at W/2+10, a 20 pixel gap.
			float guiContinueX = guiContinue.pixelInset.x - (guiContinue.pixelInset.width / 2) - (guiContinue.pixelInset.height / 8);
			// Both buttons sit 1.75 times Continue's height above the bottom of the screen.
			float guiContinueY = guiContinue.pixelInset.height + ((guiContinue.pixelInset.height * 3) / 4);
			float guiContinueW = guiContinue.pixelInset.width;
			float guiContinueH = guiContinue.pixelInset.height;
			
			guiContinue.pixelInset = new Rect(guiContinueX, guiContinueY, guiContinueW, guiContinueH);
			guiContinue.enabled = false;
			
			float guiNewGameX = guiNewGame.pixelInset.x + (guiNewGame.pixelInset.width / 2) + (guiContinue.pixelInset.height / 8);
			float guiNewGameY = guiContinue.pixelInset.y;
			float guiNewGameW = guiNewGame.pixelInset.width;
			float guiNewGameH = guiNewGame.pixelInset.height;
			
			guiNewGame.pixelInset = new Rect(guiNewGameX, guiNewGameY, guiNewGameW, guiNewGameH);
			guiNewGame.enabled = false;
			
			selected = gOpt.goContinue;
		}else{
			// Without a save, New Game keeps its centred x and takes the same height as in the
			// other branch.
			guiContinue.enabled = false;
			float guiNewGameX = guiNewGame.pixelInset.x;
			float guiNewGameY = guiContinue.pixelInset.height + ((guiContinue.pixelInset.height * 3) / 4);
			float guiNewGameW = guiNewGame.pixelInset.width;
			float guiNewGameH = guiNewGame.pixelInset.height;
			
			guiNewGame.pixelInset = new Rect(guiNewGameX, guiNewGameY, guiNewGameW, guiNewGameH);
			guiNewGame.enabled = false;
			selected = gOpt.goNew; // starts option
		}
		
		// Labels are anchored at the centre of their button textures.
		float guiContTxtX = guiContinue.pixelInset.x + (guiContinue.pixelInset.width / 2);
		float guiContTxtY = guiContinue.pixelInset.y + (guiContinue.pixelInset.height / 2);
		
		guiContinueTxt.pixelOffset = new Vector2(guiContTxtX, guiContTxtY);
		
		float guiNewTxtX = guiNewGame.pixelInset.x + (guiNewGame.pixelInset.width / 2);
		float guiNewTxtY = guiNewGame.pixelInset.y + (guiNewGame.pixelInset.height / 2);
		
		guiNewGameTxt.pixelOffset = new Vector2(guiNewTxtX, guiNewTxtY);

		// Both textures were disabled above, so the labels start hidden as well; the reveal in
		// Update turns each label on together with its button.
		guiContinueTxt.enabled = guiContinue.enabled;
		guiNewGameTxt.enabled = guiNewGame.enabled;

		float guiAboutX = Screen.width / 2;
		float guiAboutY = Screen.height / 10;
		guiAbout.pixelOffset = new Vector2(guiAboutX, guiAboutY);
		
		// Settings sits in the bottom-left corner with a margin of a quarter of its own height.
		float guiSettingsX = (guiSettings.pixelInset.height / 4);
		float guiSettingsY = guiSettingsX;
		
		float guiSettingsW = guiSettings.pixelInset.width;
		float guiSettingsH = guiSettings.pixelInset.height;
		
		guiSettings.pixelInset = new Rect(guiSettingsX, guiSettingsY, guiSettingsW, guiSettingsH);
		guiSettings.enabled = false;
	}
	
	void Update () {
		// Returning before the timers advance keeps the reveal sequence and the clouds frozen
		// while the settings menu is open.
		if(SettingsMenu.setMenu.isVisible) return;
		
		
		timePassed += Time.deltaTime;
		fadeTime += Time.deltaTime;
		
		Color hColor = Color.white;
		
		// clouds
		moveSides (cloud1, false, xDefaC1);
		moveSides (cloud2, false, xDefaC2);
		moveSides (cloud3, false, xDefaC3);
		

		// show towertext
		if(Mathf.RoundToInt(timePassed) == 2 && !showed1){
			guiTowerText.enabled = true;
			showed1 = true;
		}
		
		// show gui_title
		if(Mathf.RoundToInt(timePassed) == 3 && !showed2){
			// Resetting fadeTime here makes the title fade start from zero when the title appears.
			fadeTime = 0;
			guiTitleS.enabled = true;
			showed2 = true;
		}
		
		fadeTitle();
		
		// Continue and its label are shown only when there is a saved game; the other buttons are
		// always shown.
		if(Mathf.RoundToInt(timePassed) == 4 && !showed3){
			// gui
			if(hasSavedGame){
				guiContinue.enabled = true;
				guiContinueTxt.enabled = true;
			}
			guiNewGame.enabled = true;
			guiNewGameTxt.enabled = true;
			guiSettings.enabled = true;
			showed3 = true;
		}
		
		if(!WigoGame.deviceMode){
			
			bool rightKey = false;
			bool leftKey = false;
			bool upKey = false;
			bool downKey = false;
		
			rightKey = Input.GetKeyUp(KeyCode.RightArrow);
			leftKey = Input.GetKeyUp(KeyCode.LeftArrow);
			upKey = Input.GetKeyUp(KeyCode.UpArrow);
			downKey = Input.GetKeyUp(KeyCode.DownArrow);
				
			// With a save, left and right both toggle between Continue and New Game. Up or down go
			// to Settings, and from Settings always back to Continue; for example, New Game, then
			// Down, then Down ends on Continue.
			if(hasSavedGame){
				if(rightKey){
					if(selected == gOpt.goContinue) {
						selected = gOpt.goNew;	
					}else if (selected == gOpt.goNew)
					{
						selected = gOpt.goContinue;
					}
				}
				
				if(leftKey){
					if(selected == gOpt.goContinue) {
						selected = gOpt.goNew;
					}else if (selected == gOpt.goNew) {
						selected = gOpt.goContinue;
					}
				}
				
				if(upKey || downKey){
					if(selected == gOpt.goContinue || selected == gOpt.goNew) {
						selected = gOpt.goSettings;
					}else if (selected == gOpt.goSettings) {
						selected = gOpt.goContinue;
					}
				}
				
			}else{
				// Without a save, only New Game and Settings exist, so up or down simply toggle
				// between them.
				if(upKey || downKey){
					if(selected == gOpt.goNew) {
						selected = gOpt.goSettings;
					}else if (selected == gOpt.goSettings) {
						selected = gOpt.goNew;
					}
				}
			}
			
			// Recolours every frame so that only the selected button is white.
			if(selected == gOpt.goContinue){
				guiContinue.color = hColor;
				guiNewGame.color = curCol;
				guiSettings.color = curCol;
			}
					
			if(selected == gOpt.goNew){
				guiNewGame.color = hColor;
				guiContinue.color = curCol;
				guiSettings.color = curCol;
			}
			
			if(selected == gOpt.goSettings){
				guiSettings.color = hColor;
				guiNewGame.color = curCol;
				guiContinue.color = curCol;
			}
			
			// check input
			bool isPressed = Input.GetButtonDown("Fire1");
			isPressed |= Input.GetButtonDown("Fire2");
			isPressed |= Input.GetButtonDown("Jump");
			
			// The enabled checks ignore presses before the buttons are revealed, and Continue
			// stays disabled when there is no save.
			if(isPressed){
				if(selected == gOpt.goContinue && guiContinue.enabled){
					loadGame();				
				}
				
				if(selected == gOpt.goNew && guiNewGame.enabled){
					newGame();
				}
				
				if(selected == gOpt.goSettings && guiSettings.enabled){
					settings();
				}
			}
		}
		// Touch mode does not use selected. A touch that begins over a button highlights it, and
		// the action fires when a touch ends or is cancelled over an enabled button.
		if(WigoGame.deviceMode){
			int len = Input.touchCount;
			if(len == 0) return;
			
			for(int i = 0; i < len; i++){
				Touch t = Input.GetTouch(i);
				if(t.phase == TouchPhase.Began){
					if(guiContinue.HitTest (t.position)){
						guiContinue.color = hColor;
						guiNewGame.color = curCol;
						guiSettings.color = curCol;
					}
						
					if(guiNewGame.HitTest (t.position)){
						guiNewGame.color = hColor;
						guiContinue.color = curCol;
						guiSettings.color = curCol;
					}
					
					if(guiSettings.HitTest (t.position)){
						guiSettings.color = hColor;
						guiNewGame.color = curCol;
						guiContinue.color = curCol;
					}	
				}
				if(t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) {
					if(guiContinue.HitTest (t.position) && guiContinue.enabled) {
						loadGame();
					}
					
					if(guiNewGame.HitTest (t.position) && guiNewGame.enabled) {
						newGame();
					}
					
					if(guiSettings.HitTest (t.position) && guiSettings.enabled) {
						settings();
					}
				}
			}
		}
	}
	
	private void checkGameSaved(){
		int last = WigoGame.getLvl ();
		
		// A saved level of 0 counts as no saved game.
		hasSavedGame = (last == 0) ? false : true;
	}

	private void newGame(){
		WigoGame.backed = false;
		PlayerPrefs.SetInt("lvl", 0);
		WigoGame.clearTextsXml ();
		SoundEffects.Instance.PlayCoin();
		Application.LoadLevel("intro");
	}
	
	private void loadGame(){
		// escoger la ultima fase
		int last = WigoGame.getLvl ();
		// Builds the scene name with a two-digit level: 7 gives lvl07, and 12 gives lvl12.
		string lvl = "lvl";
		if(last < 10) lvl += "0";
		lvl += last;
		WigoGame.backed = false;
		
		WigoGame.readTextsXml();
		SoundEffects.Instance.PlayCoin();
		Application.LoadLevel(lvl);
	}
	
	private void settings(){
		SettingsMenu.setMenu.show();
		SoundEffects.Instance.PlayCoin();
	}
	
	private void fadeTitle(){	
		if(!showed2) return;
		
		if (fadeTime <= 2) {
			ftime = fadeTime;
		}else {
			// Once past 2 seconds the fading stops; ftime keeps its last value of at most 2, so
			// this frame writes the same near-final alpha again.
			showed2 = false;
		}	
		
		// fade title
		float v = ftime * 255 / 2;
		c.a = v / 255;
		guiTitleS.color = c;
	}
	
	// fix guis
	private void resizeGUI () {
		// resize
		Utils.ResizeGUITexturesInGroup (guiOptions, WigoGame.scrHeight);
		Utils.ResizeGUITexturesInGroup (guiTitle, WigoGame.scrHeight);
	}
	
	private void centerGUI (GameObject _group) {
		// center horizontally
		if(_group == null) return;
		
		GUITexture[] gTextures = _group.GetComponentsInChildren <GUITexture>();
		
		foreach (GUITexture g in gTextures) {
			float gX = Screen.width / 2 - g.pixelInset.width / 2;
			
			g.pixelInset = new Rect(gX, g.pixelInset.y, 
			                              g.pixelInset.width, g.pixelInset.height);
		}
	}
	
	/// <summary>
	/// Jiggles a cloud on half-second cycles of fixed time. During the first 0.2 seconds of each
	/// cycle the cloud is offset; for the rest of the cycle it rests at _xDefa. With _toRight false
	/// the offset is -0.3, so animCnt 1 puts the cloud at _xDefa-0.3 and animCnt 2 puts it at
	/// _xDefa+0.3.
	/// </summary>
	private void moveSides(Transform _trans, bool _toRight, float _xDefa){
		if(_trans == null) return;
			
		float direction = cloudMoveX;
		
		if(!_toRight){
			direction *= -1;
		}
		
		if(Time.fixedTime % .5f < .2F){
			if(animCnt == 1){
				_trans.position = new Vector3(_xDefa + direction, _trans.position.y, _trans.position.z);
			}
			if(animCnt == 2){
				_trans.position = new Vector3(_xDefa - direction, _trans.position.y, _trans.position.z);
			}
			// changed lets animCnt advance once per window, giving the sequence 0, 1, 2, 1, 2, so
			// consecutive windows alternate sides. Only the first call in a window advances it,
			// and changed is cleared again during the rest phase.
			if(!changed){
				if(animCnt == 0){
					animCnt = 1;
				}else if(animCnt == 1){
					animCnt = 2;
				}else {
					animCnt = 1;
				}
				changed = true;
			}
		}else {
			_trans.position = new Vector3(_xDefa, _trans.position.y, _trans.position.z);
			changed = false;
		}
	}
}
