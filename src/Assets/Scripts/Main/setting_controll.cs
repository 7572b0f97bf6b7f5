using UnityEngine;

public class setting_controll : MonoBehaviour
{
    // 1 ko, 2 en, 3 pt, 4 ja, 5 zh-Hans, 6 zh-Hant, 7 tl, 8 id, 9 es
    public static string lang_int = "1";

    // the scripts read the language from PlayerPrefs: a new player's is saved as Korean
    public static void LoadLang()
    {
        lang_int = PlayerPrefs.GetString("lang_int", "1");
        PlayerPrefs.SetString("lang_int", lang_int);
    }
}
