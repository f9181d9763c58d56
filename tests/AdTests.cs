/*
 * Exercises the ad code through its singletons: each test starts from Scene.Create, which calls
 * deInit where a type has one and clears the singletons' _inst fields, then initialises one
 * network and advances time with Scene.Frames so that work needing later frames, such as an ad
 * loading, can finish. Banner state is read from the static flags of AdMobAndroid. Rewarded-video
 * results are collected from onFinishedVideoAd into a list, so each test can count how often a
 * video was reported and with what value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ChartboostSDK;
using Prime31;
using UnityEngine;
using Xunit;

public class AdTests
{
	[Fact]
	public void BannerIsShownAndHiddenThroughAdManager()
	{
		Scene.Create();
		AdmobAd.Instance.init(false);

		// The calls go through AdManager rather than AdmobAd. The second showBanner, one frame
		// later, must clear the hidden flag that hideBanner set.
		AdManager.Instance.showBanner();
		Assert.True(AdMobAndroid.bannerCreated);
		Scene.Frames(1);
		AdManager.Instance.hideBanner();
		Assert.True(AdMobAndroid.bannerHidden);
		AdManager.Instance.showBanner();
		Assert.False(AdMobAndroid.bannerHidden);
	}

	[Fact]
	public void PremiumUserGetsNoBanner()
	{
		GUI2D gui = Scene.Create();
		// The double-coins purchase is let through and given a frame to finish before AdMob is
		// initialised, so the user is already premium when the results screen and showBanner ask
		// for a banner.
		GoogleIAB.letPurchasesGoThrough(true);
		IAPManager.Instance.onPurchaseFINISHED = (item, completed) => { };
		IAPManager.Instance.init(false);
		IAPManager.Instance.purchaseItem(Constants.IAP_DOUBLE_COINS);
		Scene.Frames(1);
		AdmobAd.Instance.init(false);

		gui.CreateResults();
		AdManager.Instance.showBanner();
		Assert.False(AdMobAndroid.bannerCreated);
	}

	[Fact]
	public void AdmobRewardedVideoIsReportedAndTheNextOneRequested()
	{
		Scene.Create();
		List<bool> reports = new List<bool>();
		AdmobAd admob = AdmobAd.Instance;
		admob.onFinishedVideoAd = completed => reports.Add(completed);
		admob.init(false);
		Scene.Frames(1);
		Assert.True(admob.canShowRewardedAd());

		// A second request while one is loaded fails with "Request Error": not reported.
		admob.requestRewardVideo(0);
		// Two frames let the refused second request come back without adding a report; two more
		// pass before the show.
		Scene.Frames(2);
		Assert.Empty(reports);
		Scene.Frames(2);

		admob.showRewardedAd();
		Scene.Frames(1);
		// A rewarded video that ran to the end is reported once, with true. The ad is then used up
		// until, two frames later, the next one has loaded.
		Assert.Equal(new[] { true }, reports);
		Assert.False(admob.canShowRewardedAd());
		Scene.Frames(2);
		Assert.True(admob.canShowRewardedAd());

		// After deInit, a show adds no report, so the list keeps its single entry.
		admob.deInit();
		admob.showRewardedAd();
		Scene.Frames(1);
		Assert.Single(reports);
	}

	[Fact]
	public void AdmobInterstitialIsShownThenRequestedAgain()
	{
		Scene.Create();
		AdmobAd admob = AdmobAd.Instance;
		admob.init(false);
		Scene.Frames(1);
		Assert.True(admob.canShowFullScreenAd());

		admob.showFullScreenAd();
		// The interstitial is used up as soon as it is shown, and another is available two frames
		// later.
		Assert.False(admob.canShowFullScreenAd());
		Scene.Frames(2);
		Assert.True(admob.canShowFullScreenAd());
	}

	[Fact]
	public void AdmobBannerRefreshIsThrottledLongerInGameUnlessForced()
	{
		Scene.Create();
		AdmobAd admob = AdmobAd.Instance;
		admob.init(false);
		admob.showBannerAd();
		Scene.Frames(1);
		admob.hideBanner();

		// The private bannerRefreshTimer is set 200 seconds into the past by reflection, so the
		// refresh throttle sees that much time gone without the test waiting.
		FieldInfo timer = typeof(AdmobAd_ANDROID).GetField("bannerRefreshTimer", BindingFlags.NonPublic | BindingFlags.Instance);
		timer.SetValue(admob, DateTime.Now.AddSeconds(-200));
		admob.refreshBanner(true);
		Assert.True(AdMobAndroid.bannerCreated);
		admob.refreshBanner(false);
		Assert.False(AdMobAndroid.bannerCreated);

		admob.showBannerAd();
		Assert.True(AdMobAndroid.bannerCreated);
		admob.refreshBanner(false);
		Assert.True(AdMobAndroid.bannerCreated);
		admob.refreshBanner(true, true);
		Assert.True(AdMobAndroid.bannerCreated);
		Assert.False(AdMobAndroid.bannerHidden);
		// Once the banner is hidden, the forced refresh leaves no banner created.
		admob.hideBanner();
		admob.refreshBanner(true, true);
		Assert.False(AdMobAndroid.bannerCreated);
	}

	[Fact]
	public void ChartboostCachesAfterInitializeReportsACompletedVideoOnceAndDeInitDetaches()
	{
		Scene.Create();
		List<bool> reports = new List<bool>();
		ChartBoostAd chartboost = ChartBoostAd.Instance;
		chartboost.onFinishedVideoAd = completed => reports.Add(completed);
		chartboost.init(false);
		// The Chartboost object is added after init. One frame is not enough for the rewarded
		// video to be cached, but three frames are.
		new GameObject("Chartboost").AddComponent<Chartboost>();
		Scene.Frames(1);
		Assert.False(chartboost.canShowRewardedAd());
		Scene.Frames(2);
		Assert.True(chartboost.canShowRewardedAd());
		Assert.True(chartboost.hasFullScreenAd());

		// Both ads are shown in the same frame: one true report, the interstitial used up, and
		// both ads back after one more frame.
		chartboost.showRewardedVideoAd();
		chartboost.showFullScreenAd();
		Scene.Frames(1);
		Assert.Equal(new[] { true }, reports);
		Assert.False(chartboost.hasFullScreenAd());
		Scene.Frames(1);
		Assert.True(chartboost.canShowRewardedAd() && chartboost.hasFullScreenAd());

		// After deInit, a show produces no further report even after two frames.
		chartboost.deInit();
		chartboost.showRewardedVideoAd();
		Scene.Frames(2);
		Assert.Single(reports);
	}

	[Fact]
	public void UnityAdsReportsAFinishedRewardedVideo()
	{
		Scene.Create();
		List<bool> reports = new List<bool>();
		UnityAd unity = UnityAd.Instance;
		unity.onFinishedVideoAd = completed => reports.Add(completed);
		// Debug.Log writes to Console in the engine used here, so output is captured around
		// init(true) to find its log line. Standard output is then restored with AutoFlush so that
		// later writes are not held in a buffer.
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		unity.init(true);
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		Assert.Contains("UnityAd - init...", log.ToString());
		// Nothing is ready on the init frame; one frame later both rewarded and plain video can be
		// shown.
		Assert.False(unity.canShowRewardedAd());
		Scene.Frames(1);
		Assert.True(unity.canShowRewardedAd() && unity.canShowVideoAd());

		unity.showRewardedAd();
		Scene.Frames(1);
		Assert.Equal(new[] { true }, reports);
	}
}
