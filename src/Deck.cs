/*
 * A card that steps through four faces each time it is used. result cycles 1, 2, 3, 4, 1…, and the
 * sprite matches that value.
 */
using UnityEngine;

public class Deck : MonoBehaviour, IFActioner {

    public int result;
    public Sprite c1, c2, c3, c4;

    private SpriteRenderer sprFace;

    void Start()
    {
        sprFace = GetComponent<SpriteRenderer>();
    }

    public void wigoAction()
    {
        changeCard();
    }


    void changeCard()
    {
        // result starts at 0, so the first use shows c1. Until then the sprite is whatever the
        // renderer already had.
        result++;
        if (result == 5) {
            result = 1;
        }

        if (result == 1)
        {
            sprFace.sprite = c1;
        }
        if (result == 2)
        {
            sprFace.sprite = c2;
        }
        if (result == 3)
        {
            sprFace.sprite = c3;
        }
        if (result == 4)
        {
            sprFace.sprite = c4;
        }
    }

}
