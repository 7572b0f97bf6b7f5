/*
 * Static results of the latest draw, read by other scripts such as the result card.
 */
using UnityEngine;

public class gacha_controll : MonoBehaviour
{
    public static int Result_Numbers_i;
    public static string Result_Rank;
    public static string Result_Sex;
    public static bool GotoResult;
    public static bool GetSSRANK;
}
