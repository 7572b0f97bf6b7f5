using UnityEngine;

public class Tutorial_controll : MonoBehaviour
{
    // 0 = tutorial running (new player), 1 = done
    public static int Tutorial_N;
}
