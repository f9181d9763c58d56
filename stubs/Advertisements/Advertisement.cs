// Stand-in for the Unity Ads SDK (an ad service, not rebuilt here): no network. Placements are ready once
// initialization has answered on the next frame; a shown ad plays to its end and reports Finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished,
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }

		public static bool isSupported { get { return true; } }

		public static void Initialize(string gameId, bool testMode)
		{
			Engine.later(() => isInitialized = true);
		}

		public static bool IsReady(string placementId)
		{
			return isInitialized;
		}

		public static void Show(string placementId)
		{
			Show(placementId, null);
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			ShowResult result = IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed;
			if (showOptions != null && showOptions.resultCallback != null)
				Engine.later(() => showOptions.resultCallback(result));
		}

		internal static void reset()
		{
			isInitialized = false;
		}
	}
}
