using UnityEngine;

public class setting_controll : MonoBehaviour
{
    // 1 ko, 2 en, 3 pt, 4 ja, 5 zh-Hans, 6 zh-Hant, 7 tl, 8 id, 9 es
    public static string lang_int = "1";

    public static void LoadLang()
    {
        string saved = PlayerPrefs.GetString("lang_int");
        int n;
        lang_int = int.TryParse(saved, out n) && n >= 1 && n <= 9 ? n.ToString() : "1";
        PlayerPrefs.SetString("lang_int", lang_int);
    }
}
