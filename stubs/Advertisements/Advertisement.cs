// Stand-in for the Unity Ads service (UnityEngine.Advertisements). No ad is fetched or played: a view
// needs Initialize and the phone's network, is logged, and a rewarded view ends as the host says the
// viewer ended it.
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
        static bool initialized;

        /// <summary>How the viewer ends the next rewarded video; set by the host, Finished unless told.</summary>
        public static ShowResult NextResult { get; set; } = ShowResult.Finished;

        public static void Initialize(string gameId) => Initialize(gameId, false);

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            Engine.Write("Unity Ads initialised" + (testMode ? " in test mode" : ""));
        }

        /// <summary>A video can be fetched: initialised, and the phone is online.</summary>
        public static bool IsReady() => initialized && Application.internetReachability != NetworkReachability.NotReachable;

        public static void Show()
        {
            if (IsReady())
                Engine.Write("Unity Ads video shown");
        }

        /// <summary>Nothing plays when no video is ready: the view fails, and the host's result waits for the next one.</summary>
        public static void Show(string zoneId, ShowOptions options)
        {
            var result = ShowResult.Failed;
            if (IsReady())
            {
                result = NextResult;
                NextResult = ShowResult.Finished;
                Engine.Write("Unity Ads " + zoneId + " shown: " + result);
            }
            options.resultCallback?.Invoke(result);
        }

        internal static void Reset()
        {
            initialized = false;
            NextResult = ShowResult.Finished;
        }
    }
}
