using UnityEngine;

/// <summary>
/// Touch action button. It reacts anywhere in the right third of the screen, not only on its
/// graphic.
/// </summary>
public class ActionButton : MonoBehaviour {

	public float sizeProportion = 0.25f;//Proportion between the pixels of the width or height, whith the size of the action button in pixels

    //Rect action region will work as the rect region of the action button
    private Rect rectAction;//here will be stored the reactive screen region of the action button

    private GUITexture gui;//here we will load our component, we do not need the rest of the code belonging to the GUITexture class

    //variables for the values of the color to be set to the gui component
    private Color c;
    public float transparency = 0.5f;

    // Use this for initialization
    void Start()
    {
        //Define part of the screen where the action button will start
        float rw = Screen.width / 3;
        // Full-height right third of the screen. On a 1200x720 screen x runs from 800 to 1200.
        // Screen.width / 3 is integer division.
        float rh = Screen.height;

        //Define reactive region
        rectAction = new Rect(rw * 2, 0, rw, rh);

        //So we catch our gui component
        gui = (GUITexture)GetComponent(typeof(GUITexture));

        //So we resize the action button, we must scale the graphic component we are going to use and then resize it to use the final scaled component.
        //We can resize the component proportionally to the width or to the height. We should pick up the smaller orientation of the device and resize the component proportionally to that orientation.
        float wid = 0;
        // Size comes from the shorter side. On 1280x720 this gives 720 * 0.25 = 180, then 180 * 16
        // / 21 ≈ 137 pixels square, placed wid/4 in from the bottom-right corner.
        if (Screen.height < Screen.width)
        {
            wid = Screen.height * sizeProportion;
            wid = wid * 16 / 21;//This depends on the aspect ratio of the gui component, and the screen mode in which the player will play
        }
        else
        {
            wid = Screen.width * sizeProportion;
            wid = wid * 16 / 21;//This depends on the aspect ratio of the gui component, and the screen mode in which the player will play
        }
        //Resize the component
        gui.pixelInset = new Rect(Screen.width - wid - wid / 4, wid / 4, wid, wid);

        //set color
        c = Color.gray;
        c.a = transparency;
        gui.color = c;
    }

    // Update is called once per frame
    void Update()
    {
		// Touches are ignored while any of these overlays is open.
		if(BooksMenu.menu.isVisible)//exit if the BooksMenu is visible
			return;
			
		if(MainText.txt.isVisible)//exit if the MainText is visible
			return;
			
		if(MsgText.msg.isVisible)//exit if the MsgText is visible
			return;
			
		foreach (Touch touch in Input.touches)//test for touchs
		{
			//We compare if there is a touch and if that touch are inside the action area
			if (touch.phase == TouchPhase.Began && rectAction.Contains(touch.position))
			{
				//perform the game action of the wigo character
				WigoController.wigo.gameAction();
				
				// Each touch overwrites the colour, so the last touch in the list decides it.
				// White lasts only for the frame of the press. With no touches the colour stays as
				// last set.
				c = Color.white;
				c.a = transparency;
				gui.color = c;
			}
			else
			{
				c = Color.gray;
				c.a = transparency;
				gui.color = c;
			}
		}
    }
}
