using UnityEngine;

public class Trainee_window : MonoBehaviour
{
    // set when an idol's ability was raised: the idol panel rebuilds its member boxes
    public static bool PlusIdolAbility;
}
