using UnityEngine;

public class NextLvl : MonoBehaviour {

    public static NextLvl exit;
    private bool opened;
    private bool entered;

    void Awake()
    {
        exit = this;
    }

    void OnTriggerEnter2D(Collider2D _collider) {
        WigoController wigoPlayer = _collider.gameObject.GetComponent<WigoController>();
        if (wigoPlayer == null)
        {
            return;
        }
        // The exit starts closed; once entered, further trigger events cannot start a second load.
        if (!opened || entered == true)
        {
            return;
        }
        entered = true;
        nextLvl();
    }

    void OnDestroy() {
        exit = null;
    }

    public void show()
    {
        opened = true;
        GetComponent<Appear>().show();
        // The shake ends with the unlock sound.
        GameObject.Find("Main Camera").GetComponent<CameraShake>().start2Shake();
    }

    public void hide()
    {
        opened = false;
        GetComponent<Appear>().hide();
    }

    void nextLvl()
    {
        int level = WigoGame.puzLvl + 1;
        WigoGame.backed = false;
        WigoGame.writeTextsXml();
        SoundEffects.Instance.PlayLader1();

        // After the last room comes the closing scene, and the saved room stays 11.
        if (level > 11)
        {
            Application.LoadLevel("outTower");
            return;
        }

        WigoGame.setLvl(level);

        // Scene names are zero-padded to two digits, as TitleScreen.loadGame builds them.
        string lvl = "lvl";
        if (level < 10)
        {
            lvl += "0";
        }
        lvl += level;
        Application.LoadLevel(lvl);
    }

}
