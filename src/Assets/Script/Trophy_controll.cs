using UnityEngine;

// The trophy shelf: the trophies won, kept as prefs NumofTrophy and TrophyInfo<i>.
public class Trophy_controll : MonoBehaviour
{
    public static int NumofTrophy;
    public static string[] Trophys = new string[0];

    public static void TrophyArray()
    {
        NumofTrophy = PlayerPrefs.GetInt("NumofTrophy", 0);
        Trophys = new string[NumofTrophy];
        for (int i = 0; i < NumofTrophy; i++)
        {
            Trophys[i] = PlayerPrefs.GetString("TrophyInfo" + i);
        }
    }
}
