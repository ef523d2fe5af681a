using UnityEngine;

public class Utils : MonoBehaviour {
	public bool inGame = false;

	void Update () {
	    // GetKey is true on every frame the key is held, so the isVisible check stops show() from
	    // repeating. Outside a game Escape quits instead.
	    if (Input.GetKey (KeyCode.Escape)) {
	    	if(inGame == false) {
	    		Application.Quit();
	    		return;
	    	}
	    	if(PauseMenu.menu == null) return;
	    	if(PauseMenu.menu.isVisible == false) PauseMenu.menu.show();
	    } 
	}

	public static float DistanceBetween(Vector2 _a, Vector2 _b) {
		return Mathf.Sqrt(Mathf.Pow(_b.x - _a.x, 2) + Mathf.Pow(_b.y - _a.y, 2));
	}

	public static string FormatScoreTxt(int _score, int _totDigits) {
		string score = _score.ToString();
		int digits = score.Length;
		string prefix = string.Empty;
		// Scores already _totDigits long or longer come back unchanged; FormatScoreTxt(42, 5)
		// gives "00042".
		if(digits >= _totDigits) return score;
		for(int i = 0; i < (_totDigits - digits); i++) {
			prefix += '0';
		}
		prefix += score;
		return prefix;
	}
	
	public static int ScaledFontSize(int _fontSize) {
		float smallerValue;
		if(Screen.height < Screen.width) smallerValue = Screen.height; else smallerValue = Screen.width;
		// Scales against the shorter screen side, where 337 px leaves the size unchanged; size 20
		// on a 674 px side becomes 40.
		return Mathf.RoundToInt(_fontSize * smallerValue / 337);
	}

	public static void Blink(GUIText _guiText, bool _blink, bool _state) {
		if(_blink) {
			// Each 0.5 s cycle hides the element for the first 0.2 s, timed on fixedTime.
			if((Time.fixedTime % 0.5f) < 0.2f) {
				_guiText.enabled = false;
			} else {
				_guiText.enabled = true;
			}
		} else {
			_guiText.enabled = _state;
		}
	}

	public static void Blink(GUITexture _guiTexture, bool _blink, bool _state) {
		if(_blink) {
			if((Time.fixedTime % 0.5f) < 0.2f) {
				_guiTexture.enabled = false;
			} else {
				_guiTexture.enabled = true;
			}
		} else {
			_guiTexture.enabled = _state;
		}
	}
	
	public static void HideGUITexturesInGroup(GameObject _group) {
		if(_group == null) return;
		foreach(GUITexture gt in _group.GetComponentsInChildren<GUITexture>()) {
			gt.enabled = false;
		}
	}

	public static void ResizeGUITexturesInGroup(GameObject _group, int designHeight) {
		if(_group == null) return;
		
		foreach(GUITexture gt in _group.GetComponentsInChildren<GUITexture>()) {
			float ratio;
			// Height follows Screen.height/designHeight and width keeps the same ratio, so aspect
			// holds; x and y are kept. Every call rescales again.
			float h = gt.pixelInset.height * Screen.height / designHeight;
			ratio = h / gt.pixelInset.height;
			float w = gt.pixelInset.width * ratio;
			gt.pixelInset = new Rect(gt.pixelInset.x, gt.pixelInset.y, w, h);
		}
	}

	/// <summary>
	/// Centres the menu's background and stands its buttons in a column inside it, a fifth of its
	/// height apart from the top, each label at its button's centre.
	/// </summary>
	public static void PlaceMenuColumn(GUITexture _bg, GUITexture[] _buttons, GUIText[] _labels) {
		float hh = _bg.pixelInset.height;
		float ww = _bg.pixelInset.width;
		float yo = Screen.height/2 - hh/2;
		_bg.pixelInset = new Rect(Screen.width/2 - ww/2, yo, ww, hh);
		for(int i = 0; i < _buttons.Length; i++) {
			float kk = _buttons[i].pixelInset.height;
			ww = _buttons[i].pixelInset.width;
			float xx = Screen.width/2 - ww/2;
			float yy = yo + hh - hh*(i+1)/5 - kk/2;
			_buttons[i].pixelInset = new Rect(xx, yy, ww, kk);
			_labels[i].pixelOffset = new Vector2(xx + ww/2, yy + kk/2);
		}
	}

	/// <summary>
	/// A press highlights the button under it; the index of the button that a touch is released
	/// over, or -1. Every button takes _curCol back on a release.
	/// </summary>
	public static int ReleasedButton(GUITexture[] _buttons, Color _curCol) {
		int released = -1;
		foreach(Touch t in Input.touches) {
			for(int j = 0; j < _buttons.Length; j++) {
				if(t.phase == TouchPhase.Began && _buttons[j].HitTest(t.position)) _buttons[j].color = Color.white;
				if(t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled) continue;
				_buttons[j].color = _curCol;
				if(_buttons[j].HitTest(t.position)) released = j;
			}
		}
		return released;
	}

	/// <summary>
	/// True when a touch ends that began since _pressed was last cleared, so a touch already down
	/// when a box opens does not close it.
	/// </summary>
	public static bool Tapped(ref bool _pressed) {
		bool tapped = false;
		foreach(Touch t in Input.touches) {
			if(t.phase == TouchPhase.Began) _pressed = true;
			if((t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) && _pressed) {
				_pressed = false;
				tapped = true;
			}
		}
		return tapped;
	}
}
