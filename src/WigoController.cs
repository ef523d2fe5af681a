/*
 * Drives the player character. When WigoGame.deviceMode is false it reads keyboard axes and action
 * buttons; otherwise moveHor and moveVer supply the input. Update turns that input into a movement
 * vector, walking animations, one facing flag and a mirrored sprite for leftward moves.
 * FixedUpdate applies the velocity and records whether the body moved since the last step.
 * gameAction launches the WRef probe along the current facing and plays the action animation and
 * sound. The static wigo refers to the live instance and is cleared when it is destroyed.
 */
using UnityEngine;

public class WigoController : MonoBehaviour {
	public static WigoController wigo;
	public float speed = 5f, speedStd = 5f;
	public bool allowAction = true, allowMove = false, moved = false, isAlive = true;
	public bool isMoving;
	public bool facingN, facingS, facingE, facingW;
	public Vector2 curPos;
	
	private Animator anim;
	private GameObject aU, aD, aR, aL, joystickButton, actionButton;
	private Vector2 movement;
	private float movHor, movVer;
	
	void Awake() {
		wigo = this;
		anim = gameObject.GetComponent<Animator>();
	}
	
	void Start() {
		speed = speedStd;
		movHor = 0;
		movVer = 0;
		curPos = transform.position;
		startFacing();
	}

	public void moveHor(float _val) { movHor = _val; }
	public void moveVer(float _val) { movVer = _val; }

	void Update() {
		bool butPressed = false;
		if(WigoGame.deviceMode == false ) {
			movHor = Input.GetAxisRaw("Horizontal");
			movVer = Input.GetAxisRaw("Vertical");
			butPressed = Input.GetButtonDown("Fire1");
			butPressed = butPressed || Input.GetButtonDown("Fire2");
			butPressed = butPressed || Input.GetButtonDown("Jump");
		}
		if(butPressed) gameAction();
		// movement keeps its last value while allowMove is false, and FixedUpdate ignores it then.
		if(allowMove) movement = new Vector2(movHor * speed, movVer * speed);
		moveAnimations();
		flip(movHor);
	}

	void FixedUpdate() {
		if(isAlive == false) return;
		if(allowMove == false) return;

		GetComponent<Rigidbody2D>().velocity = movement;
		// Any remembered touched item is dropped while the body moves. isMoving here still
		// reflects the previous step, because checkMoving runs after this line.
		if(isMoving) WRef.wref.touchingItem = null;
		checkMoving();
	}

	void OnDestroy() {
		wigo = null;
	}

	void moveAnimations() {
		if(allowMove == false) return;
		if(movVer > 0) {
			anim.SetBool("isWalkingN", true);
			moved = true;
			facingN = true;
			facingS = facingE = facingW = false;
		} else {
			anim.SetBool("isWalkingN", false);
		}
		
		if(movVer < 0) {
			anim.SetBool("isWalkingS", true);
			moved = true;
			facingS = true;
			facingN = facingE = facingW = false;
		} else {
			anim.SetBool("isWalkingS", false);
		}
		
		// The horizontal check runs after the vertical ones, so diagonal input ends with an east
		// or west facing. For example, movVer 1 with movHor -1 sets facingN and then replaces it
		// with facingW.
		if(movHor != 0) {
			anim.SetBool("isWalkingE", true);
			moved = true;
			if(movHor < 0) {
				facingW = true;
				facingN = facingS = facingE = false;
			} else {
				facingE = true;
				facingN = facingS = facingW = false;
			}
		} else {
			anim.SetBool("isWalkingE", false);
		}
	}
	
	public void stopWalk() {
		GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
		if(facingN) { anim.SetBool("isWalkingN", false); }
		if(facingS) { anim.SetBool("isWalkingS", false); }
		if(facingE || facingW) { anim.SetBool("isWalkingE", false); }
	}
	
	public void startFacing() {
		if(facingN) {
			facingS = facingE = facingW = false;
			anim.Play("wIdleN");
		}
		if(facingS) {
			facingN = facingE = facingW = false;
			anim.Play("wIdleS");
		}
		if(facingE) {
			facingS = facingN = facingW = false;
			anim.Play("wIdleE");
		}
		if(facingW) {
			facingS = facingE = facingN = false;
			// West reuses the east idle clip, as gameAction does with the action clip.
			anim.Play("wIdleE");
		}
	}
	
	void checkMoving() {
		Vector2 pos = transform.position;
		if(pos != curPos) {
			isMoving = true;
		} else {
			isMoving = false;
		}
		curPos = transform.position;
	}
	
	public void allowMovement(bool _allow) {
		allowMove = _allow;
	}
	
	public void gameAction() {
		if(allowAction == false) return;
		
		WRef.wref.gameAction();
		if(facingE || facingW) { anim.Play("wActionE"); }
		if(facingN) { anim.Play("wActionN"); }
		if(facingS) { anim.Play("wActionS"); }

		SoundEffects.Instance.PlayMySound(GetComponent<AudioSource>());
	}

	public void death() {
		if(isAlive == false) return;
		isAlive = false;
		anim.SetBool("isDead", true);
		// Clearing isAlive first stops FixedUpdate from applying velocity. The object is removed
		// two seconds later, and OnDestroy then clears wigo.
		Destroy(gameObject, 2f);
	}

	void flip(float _xValue) {
		if(allowMove == false) return;
		Vector3 theScale = transform.localScale;
		if (_xValue < 0) {
			theScale.x = Mathf.Abs(theScale.x) * -1;
		} else if (_xValue > 0) {
			theScale.x = Mathf.Abs(theScale.x);
		}
		transform.localScale = theScale;
	}
}
