/*
 * Runs the intro story: three texts, fetched by id from TextItems, are shown one after another in
 * a single GUIText, each fading in over two seconds while an arrow blinks. Each press of Fire1,
 * Fire2 or Jump advances step, and the third press sets level 1 and loads lvl01. fadeText shares
 * fadeTime, c and showed2 with Update, which resets all three on each advance so that the new text
 * fades in from transparent.
 */
using UnityEngine;

public class Introduction : MonoBehaviour {
	private GameObject guiObj;
	private GUIText story;
	private GUITexture arrow;
	private string story1;
	private string story2;
	private string story3;

	private int step;

	private float timePassed;
	private float fadeTime;
	private float ftime;
	private bool showed2;
	
	private Color c;
	
	void Start () {
		story = GameObject.Find ("GUIStory").GetComponent <GUIText>();
		arrow = GameObject.Find ("GUIArrow").GetComponent <GUITexture>();
		guiObj = GameObject.Find ("GUI");
		
		Utils.ResizeGUITexturesInGroup (guiObj, WigoGame.scrHeight);

		// The arrow is centred horizontally with its centre at a sixteenth of the screen height;
		// integer division of the Screen values drops any odd pixel.
		float arrX = Screen.width / 2 - (arrow.pixelInset.width / 2);
		float arrY = Screen.height / 16 - (arrow.pixelInset.height / 2);
		float arrW = arrow.pixelInset.width;
		float arrH = arrow.pixelInset.height;
		arrow.pixelInset = new Rect(arrX, arrY, arrW, arrH);
		
		story.fontSize = Utils.ScaledFontSize (story.fontSize);
		
		c = story.color;
		TextItems.txt.setId(-31);
		story1 = TextItems.txt.text;
	
		TextItems.txt.setId(-32);
		story2 = TextItems.txt.text;	
	
		TextItems.txt.setId(-33);	
		story3 = TextItems.txt.text;	
	
		story.text = story1;
		
		story.pixelOffset = new Vector2(Screen.width / 2, Screen.height / 2);

		// Starts the fade of the first text on the first frame.
		showed2 = true;
	}
	
	void Update () {
		timePassed += Time.deltaTime;
		fadeTime += Time.deltaTime;

		Utils.Blink (arrow, true, true);
		
		// check input
		bool isPressed = Input.GetButtonDown("Fire1");
		isPressed |= Input.GetButtonDown("Fire2");
		isPressed |= Input.GetButtonDown("Jump");
		
		// Runs before the input check so that the fade continues on frames with no press.
		fadeText();
		
		if(!isPressed) return;
		
		if(step == 0){ // second
			fadeTime = 0;
			showed2 = true; // reset shower2 to reapper text
			c.a = 0;
			story.color = c;
			story.text = story2;
		}
		if(step == 1) {// third
			fadeTime = 0;
			showed2 = true; // reset shower2 to reapper text
			c.a = 0;
			story.color = c;
			story.text = story3;
		}
		if(step == 2){ // game			
			WigoGame.setLvl (1);
			Application.LoadLevel("lvl01");
		}
		
		step++;
		SoundEffects.Instance.PlayCoin();
	}
	
	private void fadeText(){	
		if(!showed2) return;
		
		if (fadeTime <= 2) {
			ftime = fadeTime;
		}else {
			showed2 = false;
		}	
		
		// fade story
		float v = ftime * 255 / 2;
		c.a = v / 255;
		story.color = c;
	}
}
