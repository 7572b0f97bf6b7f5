using UnityEngine;
using UnityEngine.UI;

// a member box in the management window's idol panel
public class Idol_Member : MonoBehaviour
{
    public static string Idol_Numbers;
    public string My_Number;
    public Text Name_t;
    public GroupThumnailImg Thumnail;

    static readonly string[] LangSuffix = { "kr", "eng", "port", "jp", "ch", "ch_b", "tl", "ind", "esp" };

    public static string StageName(string idol)
    {
        string name = PlayerPrefs.GetString("Me_Idol_stagename" + idol);
        if (name.Length > 0)
            return name;
        int lang;
        if (!int.TryParse(setting_controll.lang_int, out lang) || lang < 1 || lang > 9)
            lang = 1;
        return PlayerPrefs.GetString("BCD_N_" + idol + "_stagename_" + LangSuffix[lang - 1]);
    }

    public void SetBox(string idol)
    {
        My_Number = idol;
        Name_t.text = StageName(idol);
        GroupThumnailImg.Member_Numbers = idol;
        Thumnail.SetCharacterImages();
    }

    public void Select_Btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Idol_Numbers = My_Number;
        GameObject.Find("MANAGE(Clone)").GetComponent<manage_Group>().SetData();
    }
}
