using UnityEngine;
using UnityEngine.UI;

public class Money_controll : MonoBehaviour
{
    public static int alone;     // gems
    public static long living;   // money
    public static string man_s = "K";
    public static string eok_s = "M";
    public static string jo_s = "B";

    public Text alone_t;
    public Text living_t;

    void Awake()
    {
        alone = PlayerPrefs.GetInt("alone", 0);
        long.TryParse(PlayerPrefs.GetString("living_text", "0"), out living);
        SetUnits();
        Draw();
    }

    public static void SetUnits()
    {
        switch (setting_controll.lang_int)
        {
            case "1": man_s = "만"; eok_s = "억"; jo_s = "조"; break;
            case "4": man_s = "万"; eok_s = "億"; jo_s = "兆"; break;
            case "5": man_s = "万"; eok_s = "亿"; jo_s = "兆"; break;
            case "6": man_s = "萬"; eok_s = "億"; jo_s = "兆"; break;
            default: man_s = "K"; eok_s = "M"; jo_s = "B"; break;
        }
    }

    // East Asian languages count in 10^4 steps (man/eok/jo), the others in 10^3 (K/M/B)
    public static string MoneyString(long v)
    {
        string l = setting_controll.lang_int;
        long step = (l == "1" || l == "4" || l == "5" || l == "6") ? 10000 : 1000;
        long[] div = { step * step * step, step * step, step, 1 };
        string[] unit = { jo_s, eok_s, man_s, "" };
        string s = "";
        for (int i = 0; i < div.Length; i++)
        {
            long part = v / div[i];
            v %= div[i];
            if (part > 0) s += (s.Length > 0 ? " " : "") + string.Format("{0:n0}{1}", part, unit[i]);
        }
        return (s.Length > 0 ? s : "0") + text_controll.G_text;
    }

    // saves and redraws the gems and money
    public static void G_controll()
    {
        PlayerPrefs.SetInt("alone", alone);
        PlayerPrefs.SetString("living_text", living.ToString());
        GameObject panel = GameObject.Find("Money_panel");
        if (panel != null && panel.GetComponent<Money_controll>() != null)
        {
            panel.GetComponent<Money_controll>().Draw();
        }
    }

    void Draw()
    {
        alone_t.text = string.Format("{0:n0}", alone);
        living_t.text = MoneyString(living);
    }
}
