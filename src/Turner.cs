using UnityEngine;

public class Turner : MonoBehaviour, IFActioner {

    /// <summary>
    /// Lever opens level 6 when only curtains1b and curtains1e are on.
    /// </summary>
    public bool turnedOn;
    public Sprite onSpr, offSpr;

    private SpriteRenderer srend;

    void Start()
    {
        srend = GetComponent<SpriteRenderer>();
        turnObj(false);
    }

    public void wigoAction()
    {
        turnObj(!turnedOn);
    }

    void turnObj(bool _turn)
    {
        turnedOn = _turn;
        if (turnedOn)
        {
            srend.sprite = onSpr;
        }
        else {
            srend.sprite = offSpr;
        }
    }

}
