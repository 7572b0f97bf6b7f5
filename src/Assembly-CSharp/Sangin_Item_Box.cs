using UnityEngine;

// The special item box: the drawn special hair (ResultHair_N, TypeHair) and the "new special item" flags.
public class Sangin_Item_Box : MonoBehaviour
{
	public static int NewSHair;

	public static int NewSClo;

	public static bool TypeHair;

	public static int ResultHair_N;
}
