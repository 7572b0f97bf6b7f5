using UnityEngine;

// The hair/clothes shop: its "new item" flags (0/1, mirrored from the same-named PlayerPrefs) per type and gender.
public class FancyShop : MonoBehaviour
{
	public static int NewHair_Cool_m, NewHair_Cute_m, NewHair_Pretty_m, NewHair_Sexy_m;

	public static int NewHair_Cool_f, NewHair_Cute_f, NewHair_Pretty_f, NewHair_Sexy_f;

	public static int NewClo_Cool_m, NewClo_Cute_m, NewClo_Pretty_m, NewClo_Sexy_m;

	public static int NewClo_Cool_f, NewClo_Cute_f, NewClo_Pretty_f, NewClo_Sexy_f;

	public static int InvenNotice_m, InvenNotice_f;
}
