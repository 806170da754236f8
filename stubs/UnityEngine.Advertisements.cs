// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad is served, each show ends at once.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        private static bool initialized;

        // A test may set it false to see a show fail.
        public static bool isSupported { get; set; } = true;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Unity Ads shows " + placementId);
            options.resultCallback(isSupported && initialized ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}
