/*
 * A floor switch that opens the exit when an iron ball rolls onto it. This only happens on puzzle
 * levels 3 and 7, and the exit object is found by name in Start.
 */
using UnityEngine;

public class IronSwitch : MonoBehaviour {

    private GameObject exit;
    public bool turned;
    
    void Start () {
        turned = false;
        exit = GameObject.Find("exit");
    }

    void OnTriggerEnter2D(Collider2D _collider)
    {
        IronBall ball = _collider.gameObject.GetComponent<IronBall>();
        if (ball == null)
        {
            return;
        }
        // When turned is set, ball contact is ignored.
        if (turned)
        {
            return;
        }

        if (WigoGame.puzLvl == 3 || WigoGame.puzLvl == 7)
        {
            on();
        }

    }

    public void on()
    {
        exit.GetComponent<NextLvl>().show();
    }
}
