/*
 * Reloads AkYukDaeApear from PlayerPrefs using the current group number IdolGroup.NowGroup_N.
 */
using UnityEngine;

public class date_controll : MonoBehaviour
{
    public static int AkYukDaeApear;

    public static void date_update()
    {
        AkYukDaeApear = PlayerPrefs.GetInt("AkYukDaeApear_" + IdolGroup.NowGroup_N);
    }
}
