using UnityEngine;

public class Event_controller : MonoBehaviour
{
    // true while a window is open: random events wait
    public static bool NoEvent;

    public static void NoEventTrue()
    {
        NoEvent = true;
    }

    public static void NoEventFalse()
    {
        NoEvent = false;
    }
}
