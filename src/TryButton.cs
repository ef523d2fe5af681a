/*
 * A pause button drawn as a square GUITexture near the top-left corner of the screen. Start sizes
 * it from the smaller screen side and tints it semi-transparent red. Each frame, Escape or a new
 * touch on the button opens PauseMenu if it is hidden. The static tryBtn points to the instance
 * from Awake until it is destroyed.
 */
using UnityEngine;

public class TryButton : MonoBehaviour {

    public static TryButton tryBtn;
    private GUITexture gui;
    private Color c;
    public float sizeProportion = 0.25f;
    public float transparency = 0.5f;

    void Awake()
    {
        tryBtn = this;
    }

    void Start()
    {
        gui = (GUITexture)GetComponent(typeof(GUITexture));
        float squareSz;
       // For a 1920×1080 screen with 0.25: side is 270, and the inset is x = 67.5, y = 1080 − 270
       // − 67.5 = 742.5. GUITexture measures y from the bottom, so this leaves a quarter-side
       // margin at the top-left.
       if (Screen.height < Screen.width )
        {
            squareSz = Screen.height * sizeProportion;
        }
        else
        {
            squareSz = Screen.width * sizeProportion;
        }

        gui.pixelInset = new Rect(squareSz / 4f, Screen.height - squareSz - (squareSz / 4), squareSz, squareSz);
        c = Color.red;
        c.a = transparency;
        gui.color = c;
        // The position is zeroed so the button is placed by pixelInset alone.
        transform.position = Vector3.zero;
    }
    
    void Update () {
        if (Input.GetKeyDown(KeyCode.Escape) && PauseMenu.menu.isVisible == false)
        {
            PauseMenu.menu.show();
        }

        foreach (Touch t in Input.touches)
        {
            // Tinted white on a new touch that hits the button and red for any other touch. With
            // several touches, the last one processed sets the final colour.
            if (t.phase == TouchPhase.Began && gui.HitTest(t.position))
            {
                if (PauseMenu.menu.isVisible == false)
                {
                    PauseMenu.menu.show();
                }
                c = Color.white;
                c.a = transparency;
                gui.color = c;
            }
            else {
                c = Color.red;
                c.a = transparency;
                gui.color = c;
            }
        }
    }

    void OnDestroy(){
        tryBtn = null;
    }
}
