/*
 * The shared current week index, advanced and saved by week_event_controll.
 */
using UnityEngine;

public class schedule_controll : MonoBehaviour
{
    public static int what_week_int;
}
