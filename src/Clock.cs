/*
 * Tracks the system clock as zero-padded 24-hour "HH" and "MM" strings. It chimes the 12-hour
 * count at the start of each hour, one chime per even second. Using it shows the time through
 * MsgText.
 */
using UnityEngine;

public class Clock : MonoBehaviour, IFActioner {

    public string hour;
    public string minute;
    public int tot;

    private float timePassed;
    private bool ringed;
    /// <summary>
    /// Starts above any chime count, so nothing rings until the first minute-zero reset sets it to
    /// 0.
    /// </summary>
    private int counter = 99;
    private int second;
    private int lastSec = -1;
    
    void Update () {

        timePassed += Time.deltaTime;

        int c_hour, c_minute;

        c_hour = System.DateTime.Now.Hour;
        c_minute = System.DateTime.Now.Minute;

        if (c_minute < 10)
        {
            minute = "0" + c_minute;
        }
        else {
            minute = string.Empty + c_minute;
        }

        if (c_hour < 10)
        {
            hour = "0" + c_hour;
        }
        else {
            hour = string.Empty + c_hour;
        }

        if (c_minute == 0)
        {
            // ringed keeps the reset to a single time during minute zero; any other minute clears
            // it for the next hour.
            if (!ringed)
            {
                timePassed = 0f;
                counter = 0;
                ringed = true;
            }
        }
        else {
            ringed = false;
        }

        clockSound();
    }

    public void wigoAction()
    {
        string time = hour + ":" + minute;

        // Passes -4 to TextItems.txt.setId, then shows TextItems.txt.text followed by "HH:MM".
        TextItems.txt.setId(-4);

        MsgText.msg.show(TextItems.txt.text + time);
    }

    void clockSound()
    {
        // Converts the 24-hour string to 1–12: "15" gives 3 and "00" gives 12.
        tot = int.Parse(hour);
        if (tot > 12)
        {
            tot -= 12;
        }
        if (tot == 0) 
        {
            tot = 12;
        }

        if (counter >= tot)
        {
            return;
        }

        // With hour 3, timePassed reset to 0 gives chimes at rounded seconds 0, 2 and 4. lastSec
        // keeps one second from chiming twice across frames, and odd seconds are skipped.
        second = Mathf.RoundToInt(timePassed);

        if (second == lastSec) {
            return;
        }
        if (second % 2 != 0)
        {
            return;
        }
        SoundEffects.Instance.PlayMySound(GetComponent<AudioSource>());
        lastSec = second;
        counter++;
    }

    
}
