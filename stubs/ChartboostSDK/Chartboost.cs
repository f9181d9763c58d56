// Stand-in for the Chartboost SDK (an ad service, not rebuilt here): no network. Its scene object reports
// didInitialize when it starts; caching loads; a shown ad plays to its end. Answers come on the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class Chartboost : MonoBehaviour
	{
		static HashSet<string> cached = new HashSet<string>();
		static bool autoCache;

		public static event Action<bool> didInitialize;

		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static event Action<CBLocation> didDismissInterstitial;
		public static event Action<CBLocation> didCloseInterstitial;
		public static event Action<CBLocation> didClickInterstitial;
		public static event Action<CBLocation> didCacheInterstitial;
		public static event Func<CBLocation, bool> shouldDisplayInterstitial;
		public static event Action<CBLocation> didDisplayInterstitial;

		public static event Action<CBLocation, CBImpressionError> didFailToLoadMoreApps;
		public static event Action<CBLocation> didDismissMoreApps;
		public static event Action<CBLocation> didCloseMoreApps;
		public static event Action<CBLocation> didClickMoreApps;
		public static event Action<CBLocation> didCacheMoreApps;
		public static event Func<CBLocation, bool> shouldDisplayMoreApps;
		public static event Action<CBLocation> didDisplayMoreApps;

		public static event Action<CBLocation, CBClickError> didFailToRecordClick;

		public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
		public static event Action<CBLocation> didDismissRewardedVideo;
		public static event Action<CBLocation> didCloseRewardedVideo;
		public static event Action<CBLocation> didClickRewardedVideo;
		public static event Action<CBLocation> didCacheRewardedVideo;
		public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		public static event Action<CBLocation> didDisplayRewardedVideo;

		public static event Action<CBLocation> didCacheInPlay;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInPlay;

		public static event Action didPauseClickForConfirmation;
		public static event Action<CBLocation> willDisplayVideo;

		void Start()
		{
			// didInitialize always reports true here; the real SDK can report false when starting
			// up fails.
			Engine.later(() => didInitialize?.Invoke(true));
		}

		public static void setAutoCacheAds(bool autoCacheAds)
		{
			autoCache = autoCacheAds;
		}

		public static void setMediation(CBMediation mediation, string libraryVersion)
		{
		}

		public static bool hasInterstitial(CBLocation location) { return cached.Contains("Interstitial" + location); }
		public static bool hasMoreApps(CBLocation location) { return cached.Contains("MoreApps" + location); }
		public static bool hasRewardedVideo(CBLocation location) { return cached.Contains("RewardedVideo" + location); }
		public static bool hasInPlay(CBLocation location) { return cached.Contains("InPlay" + location); }

		public static void cacheInterstitial(CBLocation location)
		{
			Engine.later(() =>
			{
				cached.Add("Interstitial" + location);
				didCacheInterstitial?.Invoke(location);
			});
		}

		public static void showInterstitial(CBLocation location)
		{
			Engine.later(() =>
			{
				if (!hasInterstitial(location))
				{
					didFailToLoadInterstitial?.Invoke(location, CBImpressionError.NoAdFound);
					return;
				}
				if (shouldDisplayInterstitial != null && !shouldDisplayInterstitial(location))
					return;
				cached.Remove("Interstitial" + location);
				// Display, dismiss and close are raised together in one frame here; the real SDK
				// raises dismiss and close only once the player closes the ad.
				didDisplayInterstitial?.Invoke(location);
				didDismissInterstitial?.Invoke(location);
				didCloseInterstitial?.Invoke(location);
				if (autoCache)
					cacheInterstitial(location);
			});
		}

		public static void cacheRewardedVideo(CBLocation location)
		{
			Engine.later(() =>
			{
				cached.Add("RewardedVideo" + location);
				didCacheRewardedVideo?.Invoke(location);
			});
		}

		// The video plays to its end: it completes and closes, and is never dismissed before the end.
		public static void showRewardedVideo(CBLocation location)
		{
			Engine.later(() =>
			{
				if (!hasRewardedVideo(location))
				{
					didFailToLoadRewardedVideo?.Invoke(location, CBImpressionError.NoAdFound);
					return;
				}
				if (shouldDisplayRewardedVideo != null && !shouldDisplayRewardedVideo(location))
					return;
				cached.Remove("RewardedVideo" + location);
				// Completion and close follow display in the same frame here; the real SDK raises
				// them only after the video has played and the player closes it.
				didDisplayRewardedVideo?.Invoke(location);
				didCompleteRewardedVideo?.Invoke(location, 1);
				didCloseRewardedVideo?.Invoke(location);
				if (autoCache)
					cacheRewardedVideo(location);
			});
		}

		internal static void reset()
		{
			cached.Clear();
			autoCache = false;
		}
	}
}
