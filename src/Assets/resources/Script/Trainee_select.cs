using UnityEngine;

public class Trainee_select : MonoBehaviour
{
    // PlayerPrefs "MadeFirstGroup": 0 no group yet, 1 first group just made, 2 done
    public static int MadeFirstGroup;
}
