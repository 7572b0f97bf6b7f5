/*
 * Gives the player every hair and clothes number listed on the package. An unowned number joins
 * the matching owned list in PlayerPrefs; an owned one has its four stats raised by the item's
 * base values. GetItemPackage runs AddItem for hairs, then clothes, and finally refreshes the
 * inventory notice through Main_panel's Main_controll.
 */
using UnityEngine;

public class cash_sell_itempackage : MonoBehaviour
{
    // the package's hair and clothes numbers (set on the prefab)
    public int[] HairNumbers;
    public int[] CloNumbers;

    static readonly string[] Stats = { "cool", "cute", "pretty", "sexy" };

    public void GetItemPackage()
    {
        foreach (int n in HairNumbers) AddItem("Hair", "BHD", n);
        foreach (int n in CloNumbers) AddItem("Clo", "BAD", n);
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetInvenNotice();
    }

    // a new item joins the owned list; an owned one gains its base stats again
    void AddItem(string kind, string baseKey, int n)
    {
        int count = PlayerPrefs.GetInt("NumOf" + kind, 0);
        // Owned items are My<kind>_0 to My<kind>_<count-1>. For example, with NumOfHair 2 and n 7
        // not among them, MyHair_2 becomes 7 and NumOfHair becomes 3.
        for (int i = 0; i < count; i++)
        {
            if (PlayerPrefs.GetInt("My" + kind + "_" + i) == n)
            {
                foreach (string s in Stats)
                {
                    string key = kind + "_N_" + n + "_" + s;
                    PlayerPrefs.SetString(key, (ToInt(PlayerPrefs.GetString(key)) + ToInt(PlayerPrefs.GetString(baseKey + "_N_" + n + "_" + s))).ToString());
                }
                return;
            }
        }
        PlayerPrefs.SetInt("My" + kind + "_" + count, n);
        PlayerPrefs.SetInt("NumOf" + kind, count + 1);

        string id = PlayerPrefs.GetString(kind + "_N_" + n + "_" + kind + "ID");
        if (id.Length > 0) PlayerPrefs.SetInt("InvenNotice_" + id[0], 1);
    }

    static int ToInt(string s)
    {
        int v;
        // An empty or unparsable string counts as 0, since TryParse leaves v at 0 on failure.
        int.TryParse(s, out v);
        return v;
    }
}
