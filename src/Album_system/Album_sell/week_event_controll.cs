using UnityEngine;

public class week_event_controll : MonoBehaviour
{
    public float WeekSeconds = 60f;

    // (re)starts the week clock with the bought buffs; the speed buff halves a week
    public void Start()
    {
        shop_controll.BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED", 0);
        shop_controll.BUFF_AUTO = PlayerPrefs.GetInt("BUFF_AUTO", 0);
        shop_controll.BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT", 0);
        schedule_controll.what_week_int = PlayerPrefs.GetInt("what_week_int", 0);

        float week = shop_controll.BUFF_SPEED == 1 ? WeekSeconds / 2f : WeekSeconds;
        CancelInvoke("NextWeek");
        InvokeRepeating("NextWeek", week, week);
    }

    void NextWeek()
    {
        schedule_controll.what_week_int = (schedule_controll.what_week_int + 1) % 4;
        PlayerPrefs.SetInt("what_week_int", schedule_controll.what_week_int);
    }
}
