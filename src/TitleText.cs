using UnityEngine;

/// <summary>
/// Single instance reached through the static title, set in Awake and cleared in OnDestroy.
/// </summary>
public class TitleText : MonoBehaviour {
	public static TitleText title;
	private float timePassed;
	private bool toShow;
	private int timeShow;
	private float ftime;

	void Awake() {
		title = this;
	}

	// Use this for initialization
	void Start () {
		this.GetComponent<GUIText>().fontSize = Utils.ScaledFontSize(this.GetComponent<GUIText>().fontSize);
		
	    Vector2 newPos;
	    // Anchors the caption horizontally centered and three quarters of the way up the screen.
	    newPos.x = Screen.width / 2;
	    newPos.y = (Screen.height * 3) / 4;
	    this.GetComponent<GUIText>().pixelOffset = newPos;
	}
	
	// Update is called once per frame
	void Update () {
		if(!toShow) return;
		timePassed += Time.deltaTime;	    
	    fadeEffect();
	    if(timePassed >= timeShow) {
	    	toShow = false;
	    	this.GetComponent<GUIText>().enabled = false;
	    }
	}

	void OnDestroy() {
		title = null;
	}

	void fadeEffect() {
		if(timePassed <= timeShow/2f) {
			ftime = timePassed;
		} else {
			ftime -= Time.deltaTime;
		}
	    // Alpha rises to 1 at half of timeShow, then falls by the same rate to 0 at timeShow;
	    // with timeShow 4 and timePassed 1, alpha is 1*255/2/255 = 0.5.
	    float newAlpha = ftime * 255 / (timeShow/2f);
	    Color newColor = Color.white;
	    newColor.a = newAlpha / 255;
	    this.GetComponent<GUIText>().color = newColor;
	}

	void restart() {
		timePassed = 0;
		this.GetComponent<GUIText>().enabled = false;
		toShow = false;
	}

	/// <summary>
	/// Cuts off any caption still showing; _time is in seconds.
	/// </summary>
	public void showText(int _time, string _text) {
	    restart();
	    timeShow = _time;
	    this.GetComponent<GUIText>().text = _text;
	    this.GetComponent<GUIText>().enabled = true;
	    toShow = true;
	}
}
