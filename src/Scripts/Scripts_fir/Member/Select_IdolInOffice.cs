using UnityEngine;
using UnityEngine.UI;

// On each idol walking in the office: tapping it selects it and opens the training menu.
public class Select_IdolInOffice : MonoBehaviour
{
    public static bool Me_Selected;
    public static string Selected_Idol_N = "";

    public GameObject Arrow;
    public Text Name_t;

    static readonly string[] LangSuffix = { "kr", "eng", "port", "jp", "ch", "ch_b", "tl", "ind", "esp" };

    void Start()
    {
        Arrow.SetActive(false);
        Name_t.gameObject.SetActive(false);
    }

    public void SelectIdol()
    {
        foreach (Transform idol in transform.parent)
        {
            Select_IdolInOffice other = idol.GetComponent<Select_IdolInOffice>();
            if (other != null)
            {
                other.Arrow.SetActive(false);
                other.Name_t.gameObject.SetActive(false);
            }
        }
        Selected_Idol_N = name.Split('/')[2];
        string stageName = PlayerPrefs.GetString("Me_Idol_stagename" + Selected_Idol_N);
        int lang;
        if (stageName.Length == 0 && int.TryParse(setting_controll.lang_int, out lang) && lang >= 1 && lang <= 9)
            stageName = PlayerPrefs.GetString("BCD_N_" + Selected_Idol_N + "_stagename_" + LangSuffix[lang - 1]);
        Name_t.text = stageName;
        Arrow.SetActive(true);
        Name_t.gameObject.SetActive(true);
        Me_Selected = true;

        if (!GameObject.Find("Train_Btn"))
        {
            GameObject menu_r = (GameObject)Resources.Load("Prefab/Train_Btn");
            GameObject menu = (GameObject)Instantiate(menu_r, GameObject.Find("Main_panel").transform);
            menu.name = "Train_Btn";
            menu.transform.localPosition = menu_r.transform.localPosition;
            menu.transform.localScale = menu_r.transform.localScale;
        }
    }
}
