using UnityEngine;
using UnityEngine.UI;

public class notification_controll : MonoBehaviour
{
    // which message the next NOTIFICATION window shows: text row FirstRow + notifi_N
    // (1 no money, 3 coupon used, 4 bad coupon, 5 coupon ok, 7 requirements missing, 11 trainee slots full,
    //  21 group locked while producing, 23 office level up, 29 forbidden characters,
    //  30 saving, 31 loading, 32 offline, 35 saved)
    public static int notifi_N;
    public const int FirstRow = 1450;

    public Text Content_t;
    public Image LoadingBar;
    public Text LoadingText;

    void Awake()
    {
        Content_t.text = (string)text_controll.data[FirstRow + notifi_N][setting_controll.lang_int];
        bool loading = notifi_N == 30 || notifi_N == 31;
        LoadingBar.gameObject.SetActive(loading);
        LoadingText.gameObject.SetActive(loading);
    }

    public void btn_exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Destroy(gameObject);
    }
}
