using UnityEngine;

// The random special-item shop: whether a drawn item is new (go to the result card) and the special inventory badge.
public class RandomShop : MonoBehaviour
{
	public static bool GotoResultSHair;

	public static bool GotoResultSClo;

	public static int S_InvenNotice;
}
