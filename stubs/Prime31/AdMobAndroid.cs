// Stand-in for the Prime31 AdMob plugin for Android (an ad service, not rebuilt here): no network. Each
// request loads; its answer comes on the next frame through AdMobAndroidManager, as the plugin's do.
using UnityEngine;

namespace Prime31
{
	public enum AdMobBannerType
	{
		SmartBanner,
	}

	public enum AdMobPlacement
	{
		BottomCenter,
	}

	public static class AdMobAndroid
	{
		public static bool interstitialLoaded { get; private set; }
		public static bool rewardBasedAdLoaded { get; private set; }
		public static bool bannerCreated { get; private set; }
		public static bool bannerHidden { get; private set; }

		public static void requestInterstitial(string adUnitId)
		{
			// An interstitial request always loads here, but a real one can fail.
			Engine.later(() => interstitialLoaded = true);
		}

		public static bool isInterstitialReady()
		{
			return interstitialLoaded;
		}

		public static void displayInterstitial()
		{
			if (!interstitialLoaded)
				return;
			interstitialLoaded = false;
			Engine.later(() => AdMobAndroidManager.interstitialDismissingScreen());
		}

		public static void createBanner(string adUnitId, AdMobBannerType type, AdMobPlacement placement)
		{
			bannerCreated = true;
			bannerHidden = false;
			// The banner always loads here; the real plugin can report a failed request instead of
			// receivedAd.
			Engine.later(() => AdMobAndroidManager.receivedAd());
		}

		public static void hideBanner(bool shouldHide)
		{
			bannerHidden = shouldHide;
		}

		public static void destroyBanner()
		{
			bannerCreated = false;
		}

		public static void requestRewardBasedAd(string adUnitId)
		{
			Engine.later(() =>
			{
				if (rewardBasedAdLoaded)
				{
					AdMobAndroidManager.rewardBasedAdFailed("Request Error: an ad is already loaded");
					return;
				}
				rewardBasedAdLoaded = true;
				AdMobAndroidManager.rewardBasedAdReceived();
			});
		}

		public static void showRewardBasedAd()
		{
			Engine.later(() =>
			{
				if (!rewardBasedAdLoaded)
				{
					AdMobAndroidManager.rewardBasedAdFailed("No ad loaded");
					return;
				}
				rewardBasedAdLoaded = false;
				AdMobAndroidManager.rewardBasedAdRewardedUser("reward", 1);
			});
		}

		internal static void reset()
		{
			interstitialLoaded = rewardBasedAdLoaded = bannerCreated = bannerHidden = false;
		}
	}
}
