// Stand-in for the Unity Ads service (UnityEngine.Advertisements). No ad is fetched or played: a view
// is logged, and a rewarded view ends as the host says the viewer ended it.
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

        public static bool IsReady() => initialized;

        public static void Show() => Engine.Write("Unity Ads video shown");

        public static void Show(string zoneId, ShowOptions options)
        {
            var result = initialized ? NextResult : ShowResult.Failed;
            NextResult = ShowResult.Finished;
            Engine.Write("Unity Ads " + zoneId + " shown: " + result);
            options.resultCallback?.Invoke(result);
        }

        internal static void Reset()
        {
            initialized = false;
            NextResult = ShowResult.Finished;
        }
    }
}
