// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network. Initializing succeeds at once, every
// placement is ready once initialized, and showing an ad finishes it at once (ShowResult.Finished) and calls
// the result callback.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result = IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed;
            Console.WriteLine("[ad] " + placementId + ": " + result);
            if (showOptions != null && showOptions.resultCallback != null)
            {
                showOptions.resultCallback(result);
            }
        }
    }
}
