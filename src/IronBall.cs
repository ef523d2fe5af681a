/*
 * An iron ball that rolls after the player pushes it. Each physics step, FixedUpdate compares the
 * position with the last step's to set isMoving. It loops the rolling sound while the speed is 0.2
 * or more. If a collision with anything other than the player happens while not pushed, the
 * velocity is zeroed after timeAfter seconds.
 */
using UnityEngine;

public class IronBall : MonoBehaviour {

    public bool isMoving;
    public Vector2 curPos;
    public AudioClip moving;
    public float timeAfter = 1f;
    
    private bool moved;
    /// <summary>
    /// Set when the player collides with the ball; Update clears it once the ball stops moving,
    /// letting later non-player hits schedule a stop again.
    /// </summary>
    private bool pushed;
    private bool activeStop;
    private float stopTime;
    

    void Update () {

        if (!pushed)
        {
            return;
        }

        if (isMoving && !moved)
        {
            moved = true;
        }

        if (isMoving == false && moved == true)
        {
            moved = false;
        }

        if (isMoving == false)
        {
            pushed = false;
        }
    }
    
    void FixedUpdate () {
        checkMoving();

        if (GetComponent<Rigidbody2D>().velocity.magnitude >= 0.2)
        {
            playMoveSound();
        }
        else
        {
            GetComponent<AudioSource>().Stop();
        }

        // stopTime grows by the step time; with timeAfter of 1 the ball is halted about one second
        // after the hit.
        if (activeStop)
        {
            stopTime += Time.deltaTime;
            if (stopTime >= timeAfter)
            {
                activeStop = false;
                ballStop();
            }
        }

    }

    void OnCollisionEnter2D(Collision2D _collision)
    {
        // While pushed, collisions are ignored, so walls hit during a push do not schedule a stop.
        if (pushed)
        {
            return;
        }
        WigoController wigoPlayer = _collision.gameObject.GetComponent<WigoController>();
        if (wigoPlayer == null)
        {
            ballStopTime();
            return;
        }

        pushed = true;
    }

    void ballStop() {
        GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);

    }

    void ballStopTime()
    {
        stopTime = 0;
        activeStop = true;
    }

    void checkMoving() {
        Vector2 curPos = transform.position;
        if (Vector2.Distance(curPos, this.curPos) > 0f)
        {
            isMoving = true;
        }
        else {
            isMoving = false;
        }

        this.curPos = transform.position;
    }

    void playMoveSound()
    {
        if (GetComponent<AudioSource>().isPlaying == false)
        {
            SoundEffects.Instance.PlayMySound(GetComponent<AudioSource>());
        }
    }

}
