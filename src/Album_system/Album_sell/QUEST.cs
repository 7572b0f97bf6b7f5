/*
 * Two static floats, TQ_0_traineePick_pt and TQ_0_traineePick_max, shared across scripts without
 * an instance.
 */
using UnityEngine;

public class QUEST : MonoBehaviour
{
    public static float TQ_0_traineePick_pt;
    public static float TQ_0_traineePick_max;
}
