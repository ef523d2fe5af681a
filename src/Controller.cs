using UnityEngine;

/// <summary>
/// Four-arrow touch pad in the bottom-left corner that drives the character. cntrl gives other
/// classes access to it.
/// </summary>
public class Controller : MonoBehaviour
{
	public static Controller cntrl = null;
	
	GUITexture guiU;
    GUITexture guiD;
    GUITexture guiR;
    GUITexture guiL;
	
    public float minVel = 0.2f;
    public float moveIncr = 0.2f;
	private float moveVal;
    
    Color c;
	public float transparency = 0.5f;
	
	private int lastFingerId = -1;
	
	void Awake()
	{
		cntrl = this;
	}
	
	void Start()
	{
		guiU = GameObject.Find("arrowUp").GetComponent<GUITexture>();
		guiD = GameObject.Find("arrowDown").GetComponent<GUITexture>();
		guiR = GameObject.Find("arrowRight").GetComponent<GUITexture>();
		guiL = GameObject.Find("arrowLeft").GetComponent<GUITexture>();
		
		float wid;
		// wid is a sixth of the shorter side, using integer division. The arrows fill a 3x3 grid
		// with an empty centre and empty corners. On a 720-high landscape screen wid is 120 and
		// the pad is 360x360.
		if(Screen.height < Screen.width)
			wid = Screen.height/2/3;
		else	
			wid = Screen.width/2/3;
		
		guiU.pixelInset = new Rect(wid,2*wid,wid,wid);
		guiD.pixelInset = new Rect(wid,0,wid,wid);
		guiR.pixelInset = new Rect(2*wid,wid,wid,wid);
		guiL.pixelInset = new Rect(0,wid,wid,wid);
	}
	
    void Update()
    {
		if(BooksMenu.menu.isVisible)//exit if the BooksMenu is visible
			return;
			
		if(MainText.txt.isVisible)//exit if the MainText is visible
			return;
			
		if(MsgText.msg.isVisible)//exit if the MsgText is visible
			return;
			
		int nFingers = Input.touchCount; //amount of touches
        // With no touches the pad resets every frame.
        if(nFingers == 0)//there is no finger on the screen so let us there is no control input
		{
            resetController();
			return;
		}
		
        for (int i = 0; i < nFingers; i++)
        {
            Touch t  = Input.GetTouch(i);
			
			// A touch from a different finger takes over and re-arms the white highlight.
			if(lastFingerId == -1 || lastFingerId != t.fingerId)//see if there is a new finger pressing the screen
			{
				lastFingerId = t.fingerId;//mark last fingerId
				
				c = Color.white;
				c.a = transparency;
			}
			
			if(lastFingerId == t.fingerId)//stay with last fingerId
			{
				if(guiU.HitTest(t.position))//the control is up
				{
					guiU.color = c;
					// moveVal grows by moveIncr each frame a direction is held and stops once it
					// reaches 1. It can end up to one increment above 1, and both axes share it.
					if(moveVal < 1)
						moveVal += moveIncr;
					WigoController.wigo.moveVer(moveVal);
				}
				else if(guiD.HitTest(t.position))//the control is down
				{
					guiD.color = c;
					if(moveVal < 1)
						moveVal += moveIncr;
					WigoController.wigo.moveVer(-moveVal);
				}
				else//the player has left the control
					WigoController.wigo.moveVer(0);
				
				
				if(guiR.HitTest(t.position))//the control is right
				{
					guiR.color = c;
					if(moveVal < 1)
						moveVal += moveIncr;
					WigoController.wigo.moveHor(moveVal);
				}
				else if(guiL.HitTest(t.position))//the control is left
				{
					guiL.color = c;
					if(moveVal < 1)
						moveVal += moveIncr;
					WigoController.wigo.moveHor(-moveVal);
				}
				else//the player has left the control
					WigoController.wigo.moveHor(0);
			}
			// Lifting any finger resets all arrows and stops movement, even while another finger
			// is still down.
			if( t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
			{
				resetController();
			}

        }
    }
	
	void OnDestroy()
	{
        cntrl = null;
    }
	
	// Reset the controller
	void resetController()
	{
		c = Color.gray;
		c.a = transparency;

		guiU.color = c;
		guiD.color = c;
		guiR.color = c;
		guiL.color = c;
		
		lastFingerId = -1;		
		
		WigoController.wigo.moveHor(0);
		WigoController.wigo.moveVer(0);
		// The ramp restarts from minVel on the next press. Until this first runs, moveVal is 0.
		moveVal = minVel;
	}

}
