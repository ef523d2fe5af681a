/*
 * A ghost sprite that starts invisible and, on each appear call, fades in over about one second.
 * It then vanishes at once. The static poe points to the live instance between Awake and
 * OnDestroy.
 */
using UnityEngine;

public class Ghost : MonoBehaviour {

    public static Ghost poe;
    private SpriteRenderer srend;
    private Color c;
    private bool toFade;
    private float alphaCnt;

    void Awake()
    {
        poe = this;
    }

	void Start () {
        srend = GetComponent<SpriteRenderer>();

        c = Color.white;
        c.a = 0;
        srend.color = c;
    }
	
	void Update () {
        if (toFade)
        {
            startFade();
        }
    }

    void OnDestroy()
    {
        poe = null;
    }

    public void appear() {
        toFade = true;
    }

    /// <summary>
    /// Alpha follows elapsed time, from 0 at the start to near 1 after a second. At 1 or above it
    /// snaps back to 0 and the counter resets for the next appear.
    /// </summary>
    void startFade()
    {
        alphaCnt += Time.deltaTime;
        if (alphaCnt >= 1)
        {
            toFade = false;
            alphaCnt = 0;
            c.a = 0;
            srend.color = c;
        }
        else {
            c.a = alphaCnt;
            srend.color = c;
        }
    }
}
