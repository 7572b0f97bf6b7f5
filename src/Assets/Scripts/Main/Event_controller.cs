using UnityEngine;

// Windows call these as they open and close; no script of the game waits on them.
public class Event_controller : MonoBehaviour
{
    public static void NoEventTrue()
    {
    }

    public static void NoEventFalse()
    {
    }
}
