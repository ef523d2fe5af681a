/*
 * The level lever: when used, it checks the current level's puzzle and, if solved, shows the exit
 * and stays in the on position. The check is chosen by WigoGame.puzLvl. Dice, floor identifiers,
 * the clock, curtain turners, decks, the ObjListener ring sequence and chess checkers are all
 * found by object name. If a required object is missing, that check fails. Levels 3 and 7 are
 * different: the lever resets the ball and never opens the exit itself.
 */
using UnityEngine;

public class Lever : MonoBehaviour, IFActioner {
    
    private GameObject exit;
    public bool turned;
    /// <summary>
    /// When set, a lever left on springs back to off after 0.3 seconds. Successful solves clear it,
    /// so a solved lever stays on.
    /// </summary>
    public bool turnBack;
    public Sprite onSpr, offSpr;

    private SpriteRenderer srend;
    private float timePassed;



    void Start () {
        srend = GetComponent<SpriteRenderer>();
        srend.sprite = offSpr;

        // Clears the shared ring sequence at scene start so level 9 begins with no recorded rings.
        ObjListener.sequence = string.Empty;
        turned = false;
        exit = GameObject.Find("exit");
    }

    void Update() {
        if (turned && turnBack)
        {
            timePassed += Time.deltaTime;
        }
        // timePassed only grows while turned and turnBack are both set, so this fires 0.3 seconds
        // after the lever is flipped on in that mode.
        if (timePassed > 0.3) {
            turnObj(false);
            timePassed = 0f;
        }
    }

    public void wigoAction()
    {
        // A lever already on ignores use, so a solved level cannot be re-triggered and a
        // spring-back lever can only be used again once it is back off.
        if (turned)
        {
            return;
        }

        if (WigoGame.puzLvl == 2)
        {
            // The all-sixes result is checked first, so three sixes play the error and summon the
            // ghost instead of failing quietly.
            if (check666())
            {
                SoundEffects.Instance.PlayError();
                Ghost.poe.appear();
                return;
            }
            if (checkDices() == false)
            {
                return;
            }
        }
        else if (WigoGame.puzLvl == 3) {
            // On levels 3 and 7 the lever only puts the ball back on its start tile and flips on.
            // The exit there is opened by IronSwitch when the ball reaches it.
            returnBall();
            turnObj(true);
            return;
        }
        else if (WigoGame.puzLvl == 4)
        {
            if (checkPianists() == false)
            {
                return;
            }
        }
        else if (WigoGame.puzLvl == 5)
        {
            if (checkTime() == false)
            {
                return;
            }
        }
        else if (WigoGame.puzLvl == 6)
        {
            if (checkCurtains() == false)
            {
                return;
            }
        }
        else if (WigoGame.puzLvl == 7)
        {
            returnBall();
            turnObj(true);
            return;
        }
        else if (WigoGame.puzLvl == 8)
        {
            if (checkDecks() == false)
            {
                return;
            }
        }
        else if (WigoGame.puzLvl == 9)
        {
            // A wrong ring sequence flips the lever on with an error sound. If turnBack is set it
            // springs back, and checkRings has already cleared the sequence for a fresh attempt.
            if (checkRings() == false)
            {
                SoundEffects.Instance.PlayError();
                turnObj(true);
                return;
            }
        }
        else if (WigoGame.puzLvl == 10)
        {
            if (checkQueens() == false)
            {
                return;
            }
        }
        else if (WigoGame.puzLvl == 11)
        {
            if (checkElements() == false)
            {
                return;
            }
        }

        // Reached when the level's check passes, or directly on a level with no branch above, such
        // as level 1.
        on();

        turnBack = false;
        turned = true;

        turnObj(true);
    }

    public void on()
    {
        exit.GetComponent<NextLvl>().show();
    }

    public void off()
    {
        exit.GetComponent<NextLvl>().hide();
    }

    /// <summary>
    /// The single place that keeps turned and the sprite in step; Update and wigoAction both go
    /// through it.
    /// </summary>
    public void turnObj(bool _turn) {
        turned = _turn;
        if (turned)
        {
            srend.sprite = onSpr;
        }
        else {
            srend.sprite = offSpr;
        }
    }

    // Level 2.
    private bool check666()
    {

        GameObject dice1 = GameObject.Find("dice1");
        GameObject dice2 = GameObject.Find("dice2");
        GameObject dice3 = GameObject.Find("dice3");

        if (dice1 == null)
        {
            return false;
        }
        if (dice2 == null)
        {
            return false;
        }
        if (dice3 == null)
        {
            return false;
        }
        // All three dice must show 6; a die never rolled holds -1 and fails here.
        DiceRolling tmpDice = dice1.GetComponent<DiceRolling>();
        if (tmpDice.result != 6)
        {
            return false;
        }
        tmpDice = dice2.GetComponent<DiceRolling>();
        if (tmpDice.result != 6)
        {
            return false;
        }

        tmpDice = dice3.GetComponent<DiceRolling>();
        if (tmpDice.result != 6)
        {
            return false;
        }

        return true;
    }

    private bool checkDices()
    {

        GameObject dice1 = GameObject.Find("dice1");
        GameObject dice2 = GameObject.Find("dice2");
        GameObject dice3 = GameObject.Find("dice3");

        if (dice1 == null)
        {
            return false;
        }
        if (dice2 == null)
        {
            return false;
        }
        if (dice3 == null)
        {
            return false;
        }

        // Passes only when every die shows 3; an unrolled die holds -1 and fails.
        DiceRolling tmpDice = dice1.GetComponent<DiceRolling>();
        if (tmpDice.result != 3)
        {
            return false;
        }
        tmpDice = dice2.GetComponent<DiceRolling>();
        if (tmpDice.result != 3)
        {
            return false;
        }

        tmpDice = dice3.GetComponent<DiceRolling>();
        if (tmpDice.result != 3)
        {
            return false;
        }

        return true;
    }

    // Level 3.
    void returnBall()
    {
        float x, y;
        GameObject ball = GameObject.Find("ball");
        GameObject ironFlr = GameObject.Find("ironFlr");

        if (ball == null)
        {
            return;
        }

        if (ironFlr == null)
        {
            return;
        }


        // The ball is placed at the ironFlr object's position with its velocity zeroed, so it
        // rests there until pushed again.
        x = ironFlr.transform.position.x;
        y = ironFlr.transform.position.y;

        ball.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        ball.transform.position = new Vector2(x, y);

        SoundEffects.Instance.PlayBallStop();
    }

    // Level 4.
    private bool checkPianists()
    {
        GameObject flr1 = GameObject.Find("flr1");
        GameObject flr2 = GameObject.Find("flr2");
        GameObject flr3 = GameObject.Find("flr3");

        if (flr1 == null) {
            return false;
        }
        if (flr2 == null)
        {
            return false;
        }
        if (flr3 == null)
        {
            return false;
        }

        // Each floor's isCorrect is kept up to date by its Identifier trigger while matching
        // objects rest on it; all three must match.
        Identifier tmp = flr1.GetComponent<Identifier>();
        if (tmp.isCorrect == false)
        {
            return false;
        }

        tmp = flr2.GetComponent<Identifier>();
        if (tmp.isCorrect == false)
        {
            return false;
        }

        tmp = flr3.GetComponent<Identifier>();
        if (tmp.isCorrect == false)
        {
            return false;
        }

        return true;
    }

    // level 5.
    private bool checkTime()
    {
        GameObject clock = GameObject.Find("clock");
        if (clock == null)
        {
            return false;
        }
        Clock tmAlr = clock.GetComponent<Clock>();
        // Clock keeps zero-padded strings, so this compares text: it passes only during the first
        // minute of 12:00, 15:00 or 18:00 system time.
        if (tmAlr.minute != "00")
        {
            return false;
        }
        if (tmAlr.hour != "12" && tmAlr.hour != "15" && tmAlr.hour != "18")
        {
            return false;
        }

        return true;
    }

    // level 6. curtains.
    private bool checkCurtains() {
        GameObject curtains1a = GameObject.Find("curtains1a");
        GameObject curtains1b = GameObject.Find("curtains1b");
        GameObject curtains1c = GameObject.Find("curtains1c");
        GameObject curtains1d = GameObject.Find("curtains1d");
        GameObject curtains1e = GameObject.Find("curtains1e");
        GameObject curtains1f = GameObject.Find("curtains1f");

        if (curtains1a == null)
        {
            return false;
        }
        if (curtains1b == null)
        {
            return false;
        }
        if (curtains1c == null)
        {
            return false;
        }
        if (curtains1d == null)
        {
            return false;
        }
        if (curtains1e == null)
        {
            return false;
        }
        if (curtains1f == null)
        {
            return false;
        }

        bool a = curtains1a.GetComponent<Turner>().turnedOn;
        bool b = curtains1b.GetComponent<Turner>().turnedOn;
        bool c = curtains1c.GetComponent<Turner>().turnedOn;
        bool d = curtains1d.GetComponent<Turner>().turnedOn;
        bool e = curtains1e.GetComponent<Turner>().turnedOn;
        bool f = curtains1f.GetComponent<Turner>().turnedOn;

        // Only b and e on, other four off.
        if (a || !(b && !c) || d || !e || f) {
            return false;
        }

        return true;
    }

    // level 8 checkDecks.
    private bool checkDecks() {
        GameObject deck1 = GameObject.Find("deck1");
        GameObject deck2 = GameObject.Find("deck2");
        GameObject deck3 = GameObject.Find("deck3");
        GameObject deck4 = GameObject.Find("deck4");

        if (deck1 == null)
        {
            return false;
        }
        if (deck2 == null)
        {
            return false;
        }
        if (deck3 == null)
        {
            return false;
        }
        if (deck4 == null)
        {
            return false;
        }

        // The decks must read 1, 3, 4, 2 in order. A deck never used holds 0 and fails.
        Deck tmpDeck = deck1.GetComponent<Deck>();
        if (tmpDeck.result != 1)
        {
            return false;
        }

        tmpDeck = deck2.GetComponent<Deck>();
        if (tmpDeck.result != 3)
        {
            return false;
        }

        tmpDeck = deck3.GetComponent<Deck>();
        if (tmpDeck.result != 4)
        {
            return false;
        }

        tmpDeck = deck4.GetComponent<Deck>();
        if (tmpDeck.result != 2)
        {
            return false;
        }

        return true;
    }

    // level 9 check rings sequence;
    private bool checkRings() {
        // The sequence must be exactly "332". Any other value is cleared, so a wrong attempt
        // starts over from empty.
        if (ObjListener.sequence != "332") {
            ObjListener.sequence = string.Empty;
            return false;
        }
        return true;
    }

    private bool checkQueens() {
        bool flag = false;

        GameObject chessCheckA1 = GameObject.Find("chessCheckA1");
        GameObject chessCheckA2 = GameObject.Find("chessCheckA2");
        GameObject chessCheckA3 = GameObject.Find("chessCheckA3");
        GameObject chessCheckA4 = GameObject.Find("chessCheckA4");

        GameObject chessCheckB1 = GameObject.Find("chessCheckB1");
        GameObject chessCheckB2 = GameObject.Find("chessCheckB2");
        GameObject chessCheckB3 = GameObject.Find("chessCheckB3");
        GameObject chessCheckB4 = GameObject.Find("chessCheckB4");

        if (chessCheckA1 == null)
        {
            return false;
        }
        if (chessCheckA2 == null)
        {
            return false;
        }
        if (chessCheckA3 == null)
        {
            return false;
        }
        if (chessCheckA4 == null)
        {
            return false;
        }

        if (chessCheckB1 == null)
        {
            return false;
        }
        if (chessCheckB2 == null)
        {
            return false;
        }
        if (chessCheckB3 == null)
        {
            return false;
        }
        if (chessCheckB4 == null)
        {
            return false;
        }

        // Passes if all four A checkers have a box on them, or all four B checkers do; two
        // complete layouts are accepted.
        ChessChecker tmpChk = chessCheckA1.GetComponent<ChessChecker>();
        flag = tmpChk.isVisited;

        tmpChk = chessCheckA2.GetComponent<ChessChecker>();
        flag &= tmpChk.isVisited;

        tmpChk = chessCheckA3.GetComponent<ChessChecker>();
        flag &= tmpChk.isVisited;

        tmpChk = chessCheckA4.GetComponent<ChessChecker>();
        flag &= tmpChk.isVisited;

        if (flag) {
            return true;
        }


        tmpChk = chessCheckB1.GetComponent<ChessChecker>();
        flag = tmpChk.isVisited;

        tmpChk = chessCheckB2.GetComponent<ChessChecker>();
        flag &= tmpChk.isVisited;

        tmpChk = chessCheckB3.GetComponent<ChessChecker>();
        flag &= tmpChk.isVisited;

        tmpChk = chessCheckB4.GetComponent<ChessChecker>();
        flag &= tmpChk.isVisited;

        if (flag)
        {
            return true;
        }

        return false;
    }

    // level 11 
    private bool checkElements() {
        GameObject chess1 = GameObject.Find("chess1");
        GameObject chess2 = GameObject.Find("chess2");
        GameObject chess3 = GameObject.Find("chess3");
        GameObject chess4 = GameObject.Find("chess4");

        if (chess1 == null)
        {
            return false;
        }
        if (chess2 == null)
        {
            return false;
        }
        if (chess3 == null)
        {
            return false;
        }
        if (chess4 == null)
        {
            return false;
        }

        // All four chess pieces must sit on identifiers with matching ids, as set by Identifier's
        // trigger checks.
        Identifier tmpiden = chess1.GetComponent<Identifier>();
        if (!tmpiden.isCorrect) {
            return false;
        }

        tmpiden = chess2.GetComponent<Identifier>();
        if (!tmpiden.isCorrect)
        {
            return false;
        }

        tmpiden = chess3.GetComponent<Identifier>();
        if (!tmpiden.isCorrect)
        {
            return false;
        }

        tmpiden = chess4.GetComponent<Identifier>();
        if (!tmpiden.isCorrect)
        {
            return false;
        }


        return true;
    }

}
