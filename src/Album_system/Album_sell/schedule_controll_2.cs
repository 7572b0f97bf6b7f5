/*
 * A single static integer, award_check, shared across scripts without an instance.
 */
using UnityEngine;

public class schedule_controll_2 : MonoBehaviour
{
    public static int award_check;
}
