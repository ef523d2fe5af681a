/*
 * Keeps a probe body on the player's position each physics step until WigoController.gameAction
 * launches it along the player's facing at speed. It snaps back once it is more than offset away
 * from the player, or when it enters an Items-tagged trigger, where it first calls that object's
 * IFActioner.wigoAction. WigoController reaches this instance through the static wref.
 */
using UnityEngine;

public class WRef : MonoBehaviour {
	public static WRef wref;
	public float offset = 1f, speed = 5f;
	public GameObject touchingItem;

	private Vector2 movement;
	private bool actioned = false;
	
	void Awake() {
		wref = this;
	}
	
	void FixedUpdate() {		
		if(actioned == false) checkRefPos();
		checkDist();
		GetComponent<Rigidbody2D>().velocity = movement;
	}

	public void gameAction() {
		resetMove();
		actioned = true;
		Vector2 dir;
		
		if(WigoController.wigo.facingE) { dir = new Vector2(1, 0); }
		else if(WigoController.wigo.facingW) { dir = new Vector2(-1, 0); }
		else if(WigoController.wigo.facingN) { dir = new Vector2(0, 1); }
		else { dir = new Vector2(0, -1); }

		movement = dir * speed;
	}

	void checkDist() {
		Vector2 wPos = WigoController.wigo.transform.position;
		float d = Vector2.Distance(wPos, transform.position);
		// Distance is measured from the player, so with offset 1 and speed 5 a launch from a still
		// player resets after about 0.2 seconds.
		if(d > offset) {
			resetMove();
		}
	}
	
	void resetMove() {
		GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
		checkRefPos();
		actioned = false;
	}

	void checkIfTouching() {
		if(touchingItem == null) {
			Debug.Log("no toca");
		} else {
			Debug.Log("toca");
		}
	}

	void checkRefPos() {
		Vector2 wPos = WigoController.wigo.transform.position;
		transform.position = wPos;
	}

	void OnTriggerEnter2D(Collider2D _collider) {
		if(_collider.gameObject.tag != "Items") return;
		IFActioner comp = _collider.GetComponent(typeof(IFActioner)) as IFActioner;
		if(comp == null) return;
		comp.wigoAction();
		resetMove();
	}
}
