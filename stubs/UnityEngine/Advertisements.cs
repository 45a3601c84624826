// A stand-in for the Unity engine's ad service: it shows nothing and answers at once.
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
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId) => initialized = true;

        public static bool IsReady(string placementId) => initialized;

        public static void Show(string placementId, ShowOptions showOptions) =>
            showOptions.resultCallback(IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed);

        internal static void Reset() => initialized = false;
    }
}
