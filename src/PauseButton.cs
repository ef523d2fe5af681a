using UnityEngine;

/// <summary>
/// Touch pause button in the top-left corner that opens PauseMenu.
/// </summary>
public class PauseButton : MonoBehaviour 
{

	public float sizeProportion = 0.25f;//Proportion between the pixels of the width or height, whith the size of the action button in pixels
	
    //Rect action region will work as the rect region of the action button
    private Rect rectAction;//here will be stored the reactive screen region of the action button

    private GUITexture gui;//here we will load our component, we do not need the rest of the code belonging to the GUITexture class

    //variables for the values of the color to be set to the gui component
    private Color c;
    public float transparency = 0.5f;
    
    void Start()
    {
		//so we catch our gui component
        gui = (GUITexture)GetComponent(typeof(GUITexture));

		//So we resize the action button, we must scale the graphic component we are going to use and then resize it to use the final scaled component.
        //We can resize the component proportionally to the width or to the height. We should pick up the smaller orientation of the device and resize the component proportionally to that orientation.
        float wid = 0;
        // Same sizing as ActionButton: 720 * 0.25 * 16 / 21 ≈ 137 pixels on a 720-high landscape
        // screen, set wid/4 in from the top-left corner.
        if (Screen.height < Screen.width)
        {
            wid = Screen.height * sizeProportion;
            // The reactive square is twice the graphic's side and anchored at the top-left corner,
            // so it also covers the margin, about 274 pixels in the example.
            wid = wid * 16 / 21;//This depends on the aspect ratio of the gui component, and the screen mode in which the player will play
        }
        else
        {
            wid = Screen.width * sizeProportion;
            wid = wid * 16 / 21;//This depends on the aspect ratio of the gui component, and the screen mode in which the player will play
        }

		//Define reactive region
        rectAction = new Rect(0,Screen.height-wid*2,wid*2,wid*2);
		
        //Resize the component
        gui.pixelInset = new Rect(wid/4, Screen.height-wid-wid/4,wid,wid);
		
		//set color
        c = Color.gray;
        c.a = transparency;
        gui.color = c;
    }
    
    // Update is called once per frame
    void Update()
    {
		// No overlay is checked here, so show is called for every press that begins inside the
		// region.
		foreach (Touch touch in Input.touches)//test for touchs
		{
			//We compare if there is a touch and if that touch is inside the action area
			if (touch.phase == TouchPhase.Began && rectAction.Contains(touch.position))
			{
				//Show the PauseMenu
				PauseMenu.menu.show();
			
				//set color 
				c = Color.white;
				// White lasts only for that frame. Any other touch resets it to gray, and with no
				// touches the colour stays as last set.
				c.a = transparency;
				gui.color = c;
			}
			else
			{
				//return color to previous value  
				c = Color.gray;
				c.a = transparency;
				gui.color = c;
			}
		}
	}
}
