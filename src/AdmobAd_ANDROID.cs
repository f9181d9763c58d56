/*
 * Drives AdMob on Android through the Prime31 plugin. init subscribes five plugin events and
 * requests the first interstitial and rewarded ad, and deInit detaches the same five handlers.
 * Banner state lives in needShowBanner and isBannerCreated: a banner that loads while not wanted
 * is hidden at once, and refreshBanner destroys and recreates it on a timer. Rewarded readiness is
 * tracked in isVideoAdReadyToShow, which the received event sets and failure or reward clears, and
 * results go to onFinishedVideoAd. Delayed requests and shows run as coroutines hosted on
 * GUI2D.Instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Prime31;
using System.Collections;

public class AdmobAd_ANDROID : AdmobAd
{

    // TIMER
    DateTime bannerRefreshTimer;

    /// <summary>
    /// Whether the caller currently wants the banner visible. showBannerAd sets it and hideBanner
    /// clears it. It is read when a banner finishes loading and when refreshBanner recreates one.
    /// </summary>
    bool needShowBanner;

    public override void init(bool debugMode)
    {
        base.init(debugMode);

        // Starts the refresh interval at init, so the first non-forced refreshBanner waits a full
        // interval.
        bannerRefreshTimer = Util.GetNow();

        // Handlers are attached before the requests below, so load results for those requests
        // reach them.
        AdMobAndroidManager.receivedAdEvent += receivedAdEvent;
        AdMobAndroidManager.rewardBasedAdReceivedEvent += rewardBasedAdReceived;
        AdMobAndroidManager.interstitialDismissingScreenEvent += interstitialDismissingScreenEvent;
        AdMobAndroidManager.rewardBasedAdFailedEvent += rewardBasedAdFailedEvent;
        AdMobAndroidManager.rewardBasedAdRewardedUserEvent += rewardBasedAdRewardedUser;

        // request fullscreen ad
        AdMobAndroid.requestInterstitial("YOUR_ADMOB_INTERSTITIAL_ID");
        AdMobAndroid.requestRewardBasedAd("YOUR_ADMOB_REWARDED_ID");
    }

    public override void deInit()
    {
        // Removes exactly the handlers added in init. Calling init twice without deInit would
        // leave each handler attached twice.
        AdMobAndroidManager.receivedAdEvent -= receivedAdEvent;
        AdMobAndroidManager.rewardBasedAdReceivedEvent -= rewardBasedAdReceived;
        AdMobAndroidManager.interstitialDismissingScreenEvent -= interstitialDismissingScreenEvent;
        AdMobAndroidManager.rewardBasedAdFailedEvent -= rewardBasedAdFailedEvent;
        AdMobAndroidManager.rewardBasedAdRewardedUserEvent -= rewardBasedAdRewardedUser;
    }

    /* Banner events */
    #region Banner Events

    void receivedAdEvent()
    {
        // A banner that finishes loading after hideBanner, or without any show request, is hidden
        // immediately.
        if (!needShowBanner)
            AdMobAndroid.hideBanner(true);

        // Lets showBannerAd unhide this banner instead of creating another one.
        isBannerCreated = true;
    }

    #endregion


    // Full screen events
    void interstitialDismissingScreenEvent()
    {
        // After an interstitial closes, a new one is requested only when none is ready and GUI2D
        // exists to host the coroutine.
        if (GUI2D.Instance != null && !canShowFullScreenAd())
		{
			GUI2D.Instance.StartCoroutine(requestInterstitial());
		}
    }

    public override bool canShowFullScreenAd()
    {
        return AdMobAndroid.isInterstitialReady();
    }

    public override void showFullScreenAd()
    {
        // When no interstitial is ready, nothing is shown on this call and a load is started, so a
        // later call can succeed.
        if (AdMobAndroid.isInterstitialReady())
        {
            AdMobAndroid.displayInterstitial();
        }
        else if (GUI2D.Instance != null)
        {
            GUI2D.Instance.StartCoroutine(requestInterstitial());
        }
    }

    IEnumerator requestInterstitial()
    {
        AdMobAndroid.requestInterstitial("YOUR_ADMOB_INTERSTITIAL_ID");
        // The request runs before the first yield, so the work happens in the frame the coroutine
        // starts.
        yield return 0;
    }





    // Banner events
    public override void showBannerAd()
    {
        needShowBanner = true;
        // An existing banner is unhidden. Otherwise a smart banner is created at bottom center,
        // and receivedAdEvent sets isBannerCreated once it loads.
        if (isBannerCreated)
			AdMobAndroid.hideBanner(false);
		else
            AdMobAndroid.createBanner("YOUR_ADMOB_BANNER_ID", AdMobBannerType.SmartBanner, AdMobPlacement.BottomCenter);
    }

    public override void hideBanner()
    {
        needShowBanner = false;
		AdMobAndroid.hideBanner(true);
    }

    /// <summary>
    /// Throttle: 360 s in game and 180 s elsewhere, unless force is set. For example, 200 s after
    /// the last refresh an in-game call returns early, while a menu call reloads the banner and
    /// restarts the interval from now.
    /// </summary>
    public override void refreshBanner(bool ingame, bool force = false)
    {
        TimeSpan diff = Util.GetNow() - bannerRefreshTimer;

        float requestInterval = ingame ? Constants.ADMOB_BANNER_REFRESH_TIME_INGAME : Constants.ADMOB_BANNER_REFRESH_TIME;

        if (!force && diff.TotalSeconds < requestInterval)
            return;

        bannerRefreshTimer = Util.GetNow();

        // Clearing isBannerCreated makes showBannerAd create a fresh banner rather than unhide the
        // destroyed one. If the banner is not wanted, it stays destroyed until the next
        // showBannerAd.
        AdMobAndroid.destroyBanner();
        isBannerCreated = false;
        if (needShowBanner)
            showBannerAd();
    }


    /* Video Reward events */
    #region Video Reward events

    public void rewardBasedAdReceived() {
        // The only place readiness becomes true.
        isVideoAdReadyToShow = true;
    }

    /// <summary>
    /// Failure reports onFinishedVideoAd(false) only when an ad was marked ready and the error text
    /// lacks "Request Error". Readiness is cleared in every case, so canShowRewardedAd then returns
    /// false.
    /// </summary>
    public void rewardBasedAdFailedEvent(string error)
    {
        // this means... ignore 'Request Error' which is caused by requestRewardBasedAd method when it is already loaded.
        if (!error.Contains("Request Error") && isVideoAdReadyToShow)
        {
            onFinishedVideoAd(false);
        }
        isVideoAdReadyToShow = false;
    }

    public override void requestRewardVideo(float waitingTime = 5)
    {
        // Without GUI2D nothing is requested.
        if (GUI2D.Instance != null)
        {
            GUI2D.Instance.StartCoroutine(_requestRewardedAd(waitingTime));
        }
    }

    public void rewardBasedAdRewardedUser(string type, float amount)
    {
        // Reports success and clears readiness, then requests the next rewarded ad with zero
        // delay.
        onFinishedVideoAd(true);
        isVideoAdReadyToShow = false;
        GUI2D.Instance.StartCoroutine(_requestRewardedAd(0));
    }

    public override bool canShowRewardedAd()
    {
        // Answers from the event-driven flag, whereas canShowFullScreenAd queries the plugin
        // directly.
        return isVideoAdReadyToShow;
    }

    public override void showRewardedAd()
    {
        if (GUI2D.Instance != null)
        {
            GUI2D.Instance.StartCoroutine(_showRewardedVideoAd());
        }
    }

    /// <summary>
    /// WaitForSeconds uses scaled game time, so wTime 5 waits five scaled seconds before the
    /// request.
    /// </summary>
    IEnumerator _requestRewardedAd(float wTime) {
        yield return new WaitForSeconds(wTime);
        AdMobAndroid.requestRewardBasedAd("YOUR_ADMOB_REWARDED_ID");
        yield return 0;
    }

    IEnumerator _showRewardedVideoAd()
    {
        AdMobAndroid.showRewardBasedAd();
        yield return 0;
    }

    #endregion
}
