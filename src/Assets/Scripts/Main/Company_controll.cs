/*
 * Loads the company level and experience from PlayerPrefs, defaulting to 1 and 0, and shows them
 * with the company name and the current group's name in four Text fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class Company_controll : MonoBehaviour
{
    public static int Company_Lv = 1;
    public static float Company_Exp;

    public Text CompanyName_t;
    public Text Company_Lv_t;
    public Text Company_Exp_t;
    public Text GroupName_t;

    void Awake()
    {
        Company_Lv = PlayerPrefs.GetInt("Company_Lv", 1);
        Company_Exp = PlayerPrefs.GetFloat("Company_Exp", 0);
        SetText();
    }

    public void SetText()
    {
        CompanyName_t.text = PlayerPrefs.GetString("CompanyName");
        Company_Lv_t.text = "Lv." + Company_Lv;
        // "0.#" keeps at most one decimal, so 12.36 shows as "12.4" and 12 shows as "12".
        Company_Exp_t.text = Company_Exp.ToString("0.#");
        SetFirstGroupName();
    }

    public void SetFirstGroupName()
    {
        // The key depends on IdolGroup.NowGroup_N, so that number must be set before this runs.
        GroupName_t.text = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
    }
}
