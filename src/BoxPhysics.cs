/*
 * Keeps a pushed box from sliding freely and plays its scraping sound. Each physics step,
 * checkMove compares the position with the one stored last step to set isMoving. Any speed of 0.2
 * or more starts the sound and zeroes the velocity at once. Slower motion is added up in moveDist
 * and the box is halted once that sum reaches 0.5.
 */
using UnityEngine;

public class BoxPhysics : MonoBehaviour {

    public bool isMoving;
    public Vector2 curPos;
    public Vector2 startPos;
    public Vector2 distance;
    public float moveDist;
    public bool enableMoveSound = true;

    void Start ()
    {
        isMoving = false;
        curPos = transform.position;
    }
    
    void FixedUpdate ()
    {
        checkMove();

        // Runs after checkMove so isMoving reflects this step. When the box is slower than 0.2,
        // its AudioSource (if present and sound is enabled) is stopped.
        if (GetComponent<Rigidbody2D>().velocity.magnitude >= 0.2)
        {
            playMoveSound();
            stopBox();
        }
        else {
            if (GetComponent<AudioSource>() != null && enableMoveSound)
            {
                GetComponent<AudioSource>().Stop();
            }
        }
        checkMoveDist();
    }

    void stopBox()
    {
        GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
        moveDist = 0f;
    }

    void checkMoveDist()
    {
        if (!isMoving)
        {
            return;
        }

        // Sums speeds, not distances: at 0.1 per step, the fifth moving step brings moveDist to
        // 0.5 and stops the box.
        moveDist += GetComponent<Rigidbody2D>().velocity.magnitude;

        if (moveDist >= 0.5f)
        {
            stopBox();
        }
    }

    void checkMove()
    {
        Vector2 curPos = transform.position;
        if (curPos != this.curPos)
        {
            isMoving = true;
        }
        else {
            isMoving = false;
        }

        // Stored for the next step's comparison, so isMoving means the box moved since the
        // previous FixedUpdate.
        this.curPos = transform.position;
    }

    void playMoveSound()
    {
        if (!enableMoveSound)
        {
            return;
        }

        if (GetComponent<AudioSource>() == null)
        {
            return;
        }

        if (GetComponent<AudioSource>().isPlaying == false)
        {
            SoundEffects.Instance.PlayMySound(GetComponent<AudioSource>());


            
        }
      
    }

}
