/*
 * Shows a splash logo and then loads the title scene, timed by rounding the elapsed seconds. The
 * logo appears when the rounded time reaches 1, switches to eyeOpen with a sound at 2, and the
 * title level loads at 4.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour {
	public Texture eyeOpen;
	
	private GUITexture logo;
	
	private float timePassed;

	private bool showed;
	private bool showed1;
	
	void Start () {
		logo = GameObject.Find ("GUILogo").GetComponent <GUITexture>();	
		
		// The logo is a square half the screen height tall, centred on the screen.
		float logoW = Screen.height / 2;
		float logoH = logoW;
		
		float logoX = Screen.width / 2 - logoW / 2;
		float logoY = Screen.height / 2 - logoH / 2;
		
		logo.pixelInset = new Rect(logoX, logoY, logoW, logoH);
		
		logo.enabled = false;
	}
	
	void Update () {
		timePassed += Time.deltaTime;
		
		if(Mathf.RoundToInt(timePassed) == 1 && !showed1){
			logo.enabled = true;
			showed1 = true;
		}
			
		if(Mathf.RoundToInt(timePassed) == 2 && !showed){
			SoundEffects.Instance.PlaySplashScr();
			logo.GetComponent <GUITexture>().texture = eyeOpen;
			showed = true;
		}
		
		if(Mathf.RoundToInt(timePassed) == 4) {
			Application.LoadLevel("title");
		}
	}
}
