using UnityEngine;
using System;

// The time of day the game records (company start, history); taken from the machine clock, no network.
public class CallTime : MonoBehaviour
{
    public static DateTime local;

    public static void GetNetworkTime()
    {
        local = DateTime.Now;
    }
}
