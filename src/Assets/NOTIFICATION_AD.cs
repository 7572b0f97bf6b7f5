/*
 * Shows an ad-offer panel. Start fills its message only when NOTIFICATION_AD_N is 0. AD_btn starts
 * an ad with VideoADs_N set to 10. AdsResult_10 runs the open EVENT clone's yes result and then
 * closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class NOTIFICATION_AD : MonoBehaviour
{
    public static int NOTIFICATION_AD_N;

    public Text Content_t;

    Event _Event;

    private void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        if (NOTIFICATION_AD_N == 0) Content_t.text = string.Format("{0}", text_controll.data[1226][setting_controll.lang_int]);
    }

    public void AD_btn()
    {
        UnityAds_controller.VideoADs_N = 10;
        UnityAds_controller.ShowAds();
    }

    public void AdsResult_10()
    {
        if (NOTIFICATION_AD_N == 0)
        {
            _Event = GameObject.Find("EVENT(Clone)").GetComponent<Event>();
            // Set before event_Yes_Result runs, so that call can see the ad flag.
            Event.Calculate_AD = true;
            _Event.event_Yes_Result();
        }
        Exit_Btn();
    }

    public void Exit_Btn()
    {
        Destroy(gameObject);
    }
}
