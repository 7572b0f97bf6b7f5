// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network. Initializing succeeds at once, and
// showing an ad finishes it at once (ShowResult.Finished) and calls the result callback.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Finished }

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

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("[ad] " + placementId + ": " + ShowResult.Finished);
            showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
