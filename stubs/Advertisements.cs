// Plain stand-in for Unity Ads (UnityEngine.Advertisements), so the game's scripts run without
// Unity and without an ad service. No ad is fetched or shown: an ad "plays" at once and ends with
// the result that the stand-in is set to.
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
        /// <summary>
        /// How the next ads end: Finished, a test-mode ad watched to its end, unless a test sets
        /// Skipped or Failed.
        /// </summary>
        public static ShowResult result = ShowResult.Finished;

        /// <summary>
        /// How many ads were shown.
        /// </summary>
        public static int shownCount { get; private set; }

        public static bool isInitialized { get; private set; }

        /// <summary>
        /// True only while an ad plays.
        /// </summary>
        public static bool isShowing { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady()
        {
            return isInitialized;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show()
        {
            Play();
        }

        /// <summary>
        /// Plays the ad, then reports how it ended through the options' resultCallback.
        /// </summary>
        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult ended = Play();
            showOptions.resultCallback?.Invoke(ended);
        }

        static ShowResult Play()
        {
            isShowing = true;
            shownCount++;
            isShowing = false;
            return result;
        }

        internal static void Reset()
        {
            result = ShowResult.Finished;
            shownCount = 0;
            isInitialized = false;
            isShowing = false;
        }
    }
}
