using UnityEngine;

// The trophy shelf: the trophies won, kept as prefs NumofTrophy and TrophyInfo<i>.
public class Trophy_controll : MonoBehaviour
{
    public static int NumofTrophy;

    public static void TrophyArray()
    {
        NumofTrophy = PlayerPrefs.GetInt("NumofTrophy", 0);
    }
}
