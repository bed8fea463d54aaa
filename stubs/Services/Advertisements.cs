// Stand-in for the video ad service (UnityEngine.Advertisements): no network; it shows an ad only
// once initialised and while the device is online, and reports the result to the caller.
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
        static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
            Debug.Log("Advertisement initialised " + gameId);
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            bool shown = initialized && Application.internetReachability != NetworkReachability.NotReachable;
            if (shown) Debug.Log("Ad shown: " + placementId);
            showOptions?.resultCallback?.Invoke(shown ? ShowResult.Finished : ShowResult.Failed);
        }

        internal static void Reset() { initialized = false; }
    }
}
