using UnityEngine;
using UnityEngine.UI;

public class resultcard_trainee : MonoBehaviour
{
    public static string OwnRank;

    public Text Name_t;
    public Text Rank_t;
    public Image Head;
    public Image Clo;

    static readonly string[] NameLang = { "", "kr", "eng", "port", "jp", "ch", "ch_b", "tl", "ind", "esp" };

    void Start()
    {
        int n = gacha_controll.Result_Numbers_i;
        string name = PlayerPrefs.GetString("Me_Idol_stagename" + n);
        int lang;
        if (name.Length == 0 && int.TryParse(setting_controll.lang_int, out lang) && lang >= 1 && lang <= 9)
        {
            name = PlayerPrefs.GetString("BCD_N_" + n + "_stagename_" + NameLang[lang]);
        }
        Name_t.text = name;
        // a new trainee shows the drawn rank; an owned one shows its own rank after the merge
        Rank_t.text = gacha_controll.GotoResult ? gacha_controll.Result_Rank.ToUpper() : OwnRank;
        Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + MainPlayerprefs.BCD_Basic_Hair[n] + "_b");
        Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + MainPlayerprefs.BCD_Basic_Clo[n] + "_a");
    }

    public void btn_exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Destroy(gameObject);
    }
}
