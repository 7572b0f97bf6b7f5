/*
 * Runs the week clock: Start loads the saved week and schedules NextWeek, which steps the shared
 * week index through 0 to 3 and saves it.
 */
using UnityEngine;

public class week_event_controll : MonoBehaviour
{
    const float WeekSeconds = 60f;

    // (re)starts the week clock; the speed buff halves a week
    public void Start()
    {
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int");

        float week = shop_controll.BUFF_SPEED == 1 ? WeekSeconds / 2f : WeekSeconds;
        // Cancelling first keeps a second call to Start from stacking timers.
        CancelInvoke("NextWeek");
        InvokeRepeating("NextWeek", week, week);
    }

    void NextWeek()
    {
        // Week 3 wraps back to 0.
        schedule_controll.what_week_int = (schedule_controll.what_week_int + 1) % 4;
        PlayerPrefs.SetInt("what_week_int", schedule_controll.what_week_int);
    }
}
