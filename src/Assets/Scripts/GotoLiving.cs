using UnityEngine;

// The office's door to the dorm; gift_int tells the schedule notice which gift message to show.
public class GotoLiving : MonoBehaviour
{
    public static int gift_int;
}
