// A plain stand-in for Unity Ads, not the ad service: it shows no ad. A placement is never ready
// until a caller says so with SetReady, and Show then hands back the result that caller set.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        internal static readonly Dictionary<string, ShowResult> ready = new Dictionary<string, ShowResult>();
        public static string gameId { get; internal set; }

        public static void Initialize(string gameId) => Advertisement.gameId = gameId;
        public static bool IsReady(string placementId) => ready.ContainsKey(placementId);

        public static void Show(string placementId, ShowOptions options)
        {
            if (ready.Remove(placementId, out var result)) options.resultCallback?.Invoke(result);
        }

        /// <summary>For a caller playing the host: the next Show of the placement ends with result.</summary>
        public static void SetReady(string placementId, ShowResult result) => ready[placementId] = result;
    }
}
