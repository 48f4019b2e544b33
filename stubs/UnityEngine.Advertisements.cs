// Stand-in for Unity's ad service (UnityEngine.Advertisements). No ad network is reachable here:
// after Initialize every zone is ready, and Show answers Failed, an ad not watched. Only a test's
// own call may set another result (tests/ alone sees the internal member).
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

        /// <summary>
        /// The result of the next Show alone, set by a test; Show answers Failed again after it.
        /// </summary>
        internal static ShowResult nextResult = ShowResult.Failed;

        public static void Initialize(string gameId)
        {
            initialized = true;
        }

        public static bool isReady(string zone)
        {
            return initialized;
        }

        public static void Show(string zone, ShowOptions options)
        {
            ShowResult result = nextResult;
            nextResult = ShowResult.Failed;
            options.resultCallback(result);
        }
    }
}
