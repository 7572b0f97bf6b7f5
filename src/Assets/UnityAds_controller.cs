/*
 * Shows a rewarded video, initializing the ad service first if needed. Only a finished video with
 * VideoADs_N at 10 calls NOTIFICATION_AD's reward.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds_controller : MonoBehaviour
{
    // which window asked for the video: 10 = NOTIFICATION_AD
    public static int VideoADs_N;

    const string GameId = "0000000";
    const string Placement = "rewardedVideo";

    public static void ShowAds()
    {
        if (!Advertisement.isInitialized) Advertisement.Initialize(GameId, false);
        Advertisement.Show(Placement, new ShowOptions { resultCallback = HandleShowResult });
    }

    static void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished && VideoADs_N == 10)
        {
            GameObject.Find("NOTIFICATION_AD(Clone)").GetComponent<NOTIFICATION_AD>().AdsResult_10();
        }
    }
}
