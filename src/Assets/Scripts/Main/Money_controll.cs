/*
 * Holds the gem count and the money, loads them from PlayerPrefs in Awake and shows them in two
 * Text fields. Money is formatted with the unit words chosen for the current language. G_controll
 * saves both values and redraws them through the component on the object named Money_panel.
 */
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
        alone = PlayerPrefs.GetInt("alone");
        // PlayerPrefs has no long type, so money is stored as a string; a missing or unparsable
        // value leaves living at 0.
        long.TryParse(PlayerPrefs.GetString("living_text"), out living);
        SetUnits();
        Draw();
    }

    public static void SetUnits()
    {
        // Languages "1", "4", "5" and "6" get unit words that count in steps of ten thousand;
        // every other language gets K, M and B.
        switch (setting_controll.lang_int)
        {
            case "1": man_s = "만"; eok_s = "억"; jo_s = "조"; break;
            case "4": man_s = "万"; eok_s = "億"; jo_s = "兆"; break;
            case "5": man_s = "万"; eok_s = "亿"; jo_s = "兆"; break;
            case "6": man_s = "萬"; eok_s = "億"; jo_s = "兆"; break;
            default: man_s = "K"; eok_s = "M"; jo_s = "B"; break;
        }
    }

    // man/eok/jo count in 10^4 steps, K/M/B in 10^3
    public static string MoneyString(long v)
    {
        // The step is chosen by man_s, so SetUnits must run before formatting. With K units,
        // 1234567 becomes "1M 234K 567". With 만 units, 123456789 becomes "1억 2,345만 6,789". G_text
        // is added at the end, and empty parts are left out.
        long step = man_s == "K" ? 1000 : 10000;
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
        // This needs an active object named Money_panel that carries this component.
        GameObject.Find("Money_panel").GetComponent<Money_controll>().Draw();
    }

    void Draw()
    {
        alone_t.text = string.Format("{0:n0}", alone);
        living_t.text = MoneyString(living);
    }
}
