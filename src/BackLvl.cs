/*
 * When the player first walks into this trigger, it sends them back one level. It sets
 * WigoGame.backed, plays the ladder sound and loads the scene for the level before
 * WigoGame.puzLvl. A static field points to the live instance from Awake until it is destroyed.
 */
using UnityEngine;

public class BackLvl : MonoBehaviour {

    public static BackLvl entrance;
    /// <summary>
    /// Set on the first player contact and never cleared, so later contacts cannot start a second
    /// scene load.
    /// </summary>
    private bool entered;

    void Awake()
    {
        entrance = this;
    }

    void OnTriggerEnter2D(Collider2D _collider) {
        WigoController wigoPlayer = _collider.gameObject.GetComponent<WigoController>();
        if (wigoPlayer == null)
        {
            return;
        }
        if (entered == true)
        {
            return;
        }
        entered = true;
        backLvl();
    }

    void OnDestroy() {
        entrance = null;
    }

    void backLvl()
    {
        // The current puzzle level n, from 2 to 11, loads the scene named "lvl" plus n-1 as two
        // digits: level 7 loads "lvl06". Any other level loads nothing, though backed is still set
        // and the sound still plays.
        int level = WigoGame.puzLvl;
        WigoGame.backed = true;
        SoundEffects.Instance.PlayLader1();

        
        if (level == 2)
        {
            Application.LoadLevel("lvl01");
        }
        else if (level == 3)
        {
            Application.LoadLevel("lvl02");
        }
        else if (level == 4)
        {
            Application.LoadLevel("lvl03");
        }
        else if (level == 5)
        {
            Application.LoadLevel("lvl04");
        }
        else if (level == 6)
        {
            Application.LoadLevel("lvl05");
        }

        if (level == 7)
        {
            Application.LoadLevel("lvl06");
        }
        else if (level == 8)
        {
            Application.LoadLevel("lvl07");
        }
        else if (level == 9)
        {
            Application.LoadLevel("lvl08");
        }
        else if (level == 10)
        {
            Application.LoadLevel("lvl09");
        }
        else if (level == 11)
        {
            Application.LoadLevel("lvl10");
        }
    }

}
