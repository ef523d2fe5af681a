/*
 * A die that animates when used, then lands on a random face. rollDice sets a flag and plays the
 * sound. For the next 0.5 seconds Update runs the "isRolling" animation. It then stops the
 * Animator, picks a value from 1 to 6 and shows the matching sprite.
 */
using UnityEngine;

public class DiceRolling : MonoBehaviour, IFActioner {
    
    public Sprite r1, r2, r3, r4, r5, r6;
    /// <summary>
    /// Stays -1 until the first roll finishes, so setSpriteFace leaves the starting r1 face in
    /// place.
    /// </summary>
    public int result = -1;

    private SpriteRenderer sprFace;
    private Animator anim;
    private bool toRoll;
    private float timePassed;

    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
        sprFace = GetComponent<SpriteRenderer>();
        sprFace.sprite = r1;
    }

    void Update()
    {

        if (toRoll)
        {
            timePassed += Time.deltaTime;

            anim.enabled = true;
            anim.SetBool("isRolling", true);
        }

        // timePassed only grows while toRoll is set, so this branch fires once per roll.
        if (timePassed >= 0.5f)
        {
            anim.SetBool("isRolling", false);
            toRoll = false;
            timePassed = 0f;

            // Range's integer upper bound is exclusive, so this gives 1 to 6.
            result = Random.Range(1, 7);

            anim.enabled = false;
            setSpriteFace();
        }
    }

    public void wigoAction()
    {
        rollDice();
    }

    public void rollDice()
    {
        toRoll = true;
        SoundEffects.Instance.PlayMySound(GetComponent<AudioSource>());
    }
    void setSpriteFace()
    {
        if (result == -1)
        {
            return;
        }
        if (result == 1) {
            sprFace.sprite = r1;
        }

        if (result == 2)
        {
            sprFace.sprite = r2;
        }

        if (result == 3)
        {
            sprFace.sprite = r3;
        }

        if (result == 4)
        {
            sprFace.sprite = r4;
        }

        if (result == 5)
        {
            sprFace.sprite = r5;
        }

        if (result == 6)
        {
            sprFace.sprite = r6;
        }
    }
}
