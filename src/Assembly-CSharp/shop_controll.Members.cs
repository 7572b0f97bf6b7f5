/*
 * Holds shared static buff, food and office-upgrade state. Awake caches the office_controll and
 * set_teacher on the same object and loads each room's level from PlayerPrefs, which is 1 when
 * never saved. It also loads each buff, which is 0 when never saved.
 */
using UnityEngine;

// shop_controll lives on the office object (Prefab/OFFICE) beside office_controll and set_teacher.
public partial class shop_controll
{
    public static int BUFF_AD, BUFF_AUTO, BUFF_EXP, BUFF_HP, BUFF_PROFIT, BUFF_SPEED;
    public static int FoodType; // 0 cool, 1 cute, 2 pretty, 3 sexy, 4 HP, 5 passion, 6 negative
    public static int COOL_N, CUTE_N, PRETTY_N, SEXY_N, HP_N;
    public static bool OfficeUpgrade_offi_b, OfficeUpgrade_prac_b, OfficeUpgrade_vocal_b, OfficeUpgrade_vera_b,
        OfficeUpgrade_act_b, OfficeUpgrade_write_b, OfficeUpgrade_comp_b;

    void Awake()
    {
        _office_controll = GetComponent<office_controll>();
        _set_teacher = GetComponent<set_teacher>();

        officeS_lv = PlayerPrefs.GetInt("officeS_lv", 1);
        vocalS_lv = PlayerPrefs.GetInt("vocalS_lv", 1);
        danceS_lv = PlayerPrefs.GetInt("danceS_lv", 1);
        enterS_lv = PlayerPrefs.GetInt("enterS_lv", 1);
        actingS_lv = PlayerPrefs.GetInt("actingS_lv", 1);
        lyrS_lv = PlayerPrefs.GetInt("lyrS_lv", 1);
        comS_lv = PlayerPrefs.GetInt("comS_lv", 1);
        venT_lv = PlayerPrefs.GetInt("venT_lv", 1);

        BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");
        BUFF_AUTO = PlayerPrefs.GetInt("BUFF_AUTO");
        BUFF_EXP = PlayerPrefs.GetInt("BUFF_EXP");
        BUFF_HP = PlayerPrefs.GetInt("BUFF_HP");
        BUFF_PROFIT = PlayerPrefs.GetInt("BUFF_PROFIT");
        // week_event_controll.Start reads this static, and a value of 1 halves the week.
        BUFF_SPEED = PlayerPrefs.GetInt("BUFF_SPEED");
    }
}
