using UnityEngine;

public class MakeGroup : MonoBehaviour
{
    // the number the group being made will get (the number of groups so far)
    public static int NewGroup_N;
}
