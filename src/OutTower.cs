/*
 * Plays a scripted scene with the fairy while Wigo can neither move nor act. Update walks through
 * four steps gated by show1 to show4. After waitTime seconds, text 206 is shown. Each later step
 * runs on a frame where txtShowed is false; txtShowed is copied from MainText.txt.isVisible at the
 * end of the previous frame, so a step waits until the last text is closed. Step two starts the
 * fairy fade-in, step three turns the fairy around, and step four restarts timePassed so that the
 * ending scene loads waitTime seconds later.
 */
using UnityEngine;

public class OutTower : MonoBehaviour {
	public float timePassed;
	public int waitTime = 2; 
	public bool txtShowed;
	
	private GameObject fairy;
	private SpriteRenderer srend;
	
	private bool show1;
	private bool show2;
	private bool show3;
	private bool show4;
	
	private Color c;
	private bool toFade;
	private float alphaCnt;
	private bool toExit;
	
	void Start () {
		MainText.txt.showUp = true;
		fairy = GameObject.Find ("fairy1");
		srend = fairy.GetComponent<SpriteRenderer>();
		c = Color.white;
		// The fairy starts fully transparent, and startFade raises its alpha later.
		c.a = 0;
		srend.color = c;
	}
	
	void Update () {
		timePassed += Time.deltaTime;
		
		// Set on every frame, so input stays locked for the whole scene.
		WigoController.wigo.allowMove = false;
		WigoController.wigo.allowAction = false;
		
		// paso 1
		if(timePassed >= waitTime && !show1){
			TextItems.txt.setId(206);
			MainText.txt.initText ();
			MainText.txt.title = TextItems.txt.title;
			
			foreach (string s in TextItems.txt.strings) {
				MainText.txt.strings.Add(s);
			}
			SoundEffects.Instance.PlayCoin();
			MainText.txt.show();
			show1 = true;
		// paso 2
		}else if(!txtShowed && show1 && !show2){
			Debug.Log("paso2");
			toFade = true;
			SoundEffects.Instance.PlayUnlock1();
			TextItems.txt.setId(207);
			MainText.txt.initText ();
			MainText.txt.title = TextItems.txt.title;
			
			foreach (string s in TextItems.txt.strings) {
				MainText.txt.strings.Add(s);
			}
			SoundEffects.Instance.PlayCoin();
			MainText.txt.show();
			show2 = true;
		// paso 3
		}else if(!txtShowed && show2 && !show3){
			Debug.Log("paso3");
			// rotar hada
			fairy.transform.Rotate(0, 180, 0);
			
			TextItems.txt.setId(208);
			MainText.txt.initText ();
			MainText.txt.title = TextItems.txt.title;
			
			foreach (string s in TextItems.txt.strings) {
				MainText.txt.strings.Add(s);
			}
			SoundEffects.Instance.PlayCoin();
			MainText.txt.show();
			show3 = true;
		}else if(!txtShowed && show3 && !show4){
			Debug.Log("paso4");
			timePassed = 0; // paso animacion
			toExit = true;
			show4 = true;
		}
		
		if(toFade) {
			startFade();
		}
		
		if(toExit) {
			exit ();
		}
		
		txtShowed = MainText.txt.isVisible;
	}
	
	private void startFade(){
		alphaCnt += Time.deltaTime;
		// Stops writing once a full second has passed, so alpha stays at its last value below 1;
		// for example, 0.5 s in, alpha is 0.5.
		if(alphaCnt >= 1) return;
		c.a = alphaCnt;
		srend.color = c;
	}
	
	private void exit(){
		if(timePassed < waitTime) return;
		Application.LoadLevel("ending");
	}
}
