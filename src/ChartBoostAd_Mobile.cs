/*
 * Drives Chartboost through its SDK. init attaches a handler to every listed SDK event, sets
 * auto-caching and AdMob mediation, and deInit detaches the same set. When the SDK reports
 * initialization, an interstitial and a rewarded video are cached for the default location.
 * Availability checks query the SDK directly, while show and cache calls run as one-step
 * coroutines on GUI2D.Instance and are dropped when it is absent. Rewarded results reach
 * onFinishedVideoAd: true on completion, false on dismissal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ChartboostSDK;
using System.Collections;

public class ChartBoostAd_Mobile : ChartBoostAd
{
    // ads have any value?
    private bool hasInterstitial = false;
    /// <summary>
    /// Availability flags are written only by CheckAds. hasFullScreenAd and canShowRewardedAd do
    /// not read them.
    /// </summary>
    private bool hasMoreApps = false;
    private bool hasRewardedVideo = false;
    private bool hasInPlay = false;

    private CBInPlay inPlayAd;

    // manage behaviors
    private bool ageGate;
    private bool activeAgeGate;
    /// <summary>
    /// Passed to setAutoCacheAds in init only, so a later change takes effect only when init runs
    /// again.
    /// </summary>
    private bool autocache = true;
    /// <summary>
    /// The show flags below answer the SDK's should-display callbacks for interstitial, more-apps
    /// and rewarded video, and each stays true unless changed.
    /// </summary>
    private bool showInterstitial = true;
    private bool showMoreApps = true;
    private bool showRewardedVideo = true;

    private int BANNER_HEIGHT = 110;
    private int REQUIRED_HEIGHT = 650;
    private int ELEMENT_WIDTH = 190;

    /// <summary>
    /// One handler per SDK event. remHandlers must mirror this list exactly, or a handler left
    /// attached keeps firing after deInit.
    /// </summary>
    protected void AddHandlers()
    {
        Chartboost.didInitialize += didInitialize;

        Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
        Chartboost.didDismissInterstitial += didDismissInterstitial;
        Chartboost.didCloseInterstitial += didCloseInterstitial;
        Chartboost.didClickInterstitial += didClickInterstitial;
        Chartboost.didCacheInterstitial += didCacheInterstitial;
        Chartboost.shouldDisplayInterstitial += shouldDisplayInterstitial;
        Chartboost.didDisplayInterstitial += didDisplayInterstitial;

        Chartboost.didFailToLoadMoreApps += didFailToLoadMoreApps;
        Chartboost.didDismissMoreApps += didDismissMoreApps;
        Chartboost.didCloseMoreApps += didCloseMoreApps;
        Chartboost.didClickMoreApps += didClickMoreApps;
        Chartboost.didCacheMoreApps += didCacheMoreApps;
        Chartboost.shouldDisplayMoreApps += shouldDisplayMoreApps;
        Chartboost.didDisplayMoreApps += didDisplayMoreApps;

        Chartboost.didFailToRecordClick += didFailToRecordClick;

        Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
        Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
        Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
        Chartboost.didClickRewardedVideo += didClickRewardedVideo;
        Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
        Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
        Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;

        Chartboost.didCacheInPlay += didCacheInPlay;
        Chartboost.didFailToLoadInPlay += didFailToLoadInPlay;

        Chartboost.didPauseClickForConfirmation += didPauseClickForConfirmation;
        Chartboost.willDisplayVideo += willDisplayVideo;
    }

    public override void init(bool debugMode)
    {
        base.init(debugMode);

        // Handlers go on before the SDK settings, so events raised after those calls reach them.
        AddHandlers();

        Chartboost.setAutoCacheAds(autocache);

        Chartboost.setMediation(CBMediation.AdMob, "1.0");

    }

    public override void deInit()
    {
        remHandlers();
    }

    void CheckAds()
    {
        // Each flag is a fresh SDK query for the default location.
        hasInterstitial = Chartboost.hasInterstitial(CBLocation.Default);
        hasMoreApps = Chartboost.hasMoreApps(CBLocation.Default);
        hasRewardedVideo = Chartboost.hasRewardedVideo(CBLocation.Default);
        hasInPlay = Chartboost.hasInPlay(CBLocation.Default);
    }

    public override bool hasFullScreenAd()
    {
        // Asks the SDK on every call, so the answer is current whether or not CheckAds ran.
        return Chartboost.hasInterstitial(CBLocation.Default);
    }

    IEnumerator _cacheFullScreenAd()
    {
        // The cache call runs before the first yield, in the frame the coroutine starts, and the
        // yield then ends the coroutine.
        Chartboost.cacheInterstitial(CBLocation.Default);
        yield return 0;
    }

    public override void cacheFullScreenAd()
    {
        // With no GUI2D to host the coroutine, the cache request is dropped without notice.
        if (GUI2D.Instance != null)
        {
            GUI2D.Instance.StartCoroutine(_cacheFullScreenAd());
        }
    }

    IEnumerator _showFullScreenAd()
    {
        Chartboost.showInterstitial(CBLocation.Default);
        yield return 0;
    }

    public override void showFullScreenAd()
    {
        if (GUI2D.Instance != null)
        {
            GUI2D.Instance.StartCoroutine(_showFullScreenAd());
        }
    }

    public override bool canShowRewardedAd()
    {
        return Chartboost.hasRewardedVideo(CBLocation.Default);
    }

    public override void showRewardedVideoAd()
    {
        if (GUI2D.Instance != null)
        {
            GUI2D.Instance.StartCoroutine(_showRewardedVideoAd());
        }
    }

    IEnumerator _showRewardedVideoAd()
    {
        Chartboost.showRewardedVideo(CBLocation.Default);
        yield return 0;
    }


    /// <summary>
    /// Detaches the handlers AddHandlers attached. Removing a delegate that is not attached leaves
    /// a C# event unchanged, so deInit twice does not throw here.
    /// </summary>
    protected void remHandlers()
    {
        Chartboost.didInitialize -= didInitialize;

        Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
        Chartboost.didDismissInterstitial -= didDismissInterstitial;
        Chartboost.didCloseInterstitial -= didCloseInterstitial;
        Chartboost.didClickInterstitial -= didClickInterstitial;
        Chartboost.didCacheInterstitial -= didCacheInterstitial;
        Chartboost.shouldDisplayInterstitial -= shouldDisplayInterstitial;
        Chartboost.didDisplayInterstitial -= didDisplayInterstitial;

        Chartboost.didFailToLoadMoreApps -= didFailToLoadMoreApps;
        Chartboost.didDismissMoreApps -= didDismissMoreApps;
        Chartboost.didCloseMoreApps -= didCloseMoreApps;
        Chartboost.didClickMoreApps -= didClickMoreApps;
        Chartboost.didCacheMoreApps -= didCacheMoreApps;
        Chartboost.shouldDisplayMoreApps -= shouldDisplayMoreApps;
        Chartboost.didDisplayMoreApps -= didDisplayMoreApps;

        Chartboost.didFailToRecordClick -= didFailToRecordClick;

        Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
        Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
        Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
        Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
        Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
        Chartboost.shouldDisplayRewardedVideo -= shouldDisplayRewardedVideo;
        Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
        Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;

        Chartboost.didCacheInPlay -= didCacheInPlay;
        Chartboost.didFailToLoadInPlay -= didFailToLoadInPlay;

        Chartboost.didPauseClickForConfirmation -= didPauseClickForConfirmation;
        Chartboost.willDisplayVideo -= willDisplayVideo;
    }

    void didInitialize(bool status)
    {
        Debug.Log(string.Format("CHARTBOOST/didInitialize: {0}", status));

        // Caches one interstitial through the coroutine path and one rewarded video directly.
        // status is only logged, so caching is attempted even when it is false.
        cacheFullScreenAd();
        Chartboost.cacheRewardedVideo(CBLocation.Default);
    }


    // Interstitial delegate methods

    void didFailToLoadInterstitial(CBLocation location, CBImpressionError error)
    {
    }

    void didDismissInterstitial(CBLocation location)
    {
    }

    void didCloseInterstitial(CBLocation location)
    {
    }

    void didClickInterstitial(CBLocation location)
    {
    }

    void didCacheInterstitial(CBLocation location)
    {
    }

    bool shouldDisplayInterstitial(CBLocation location)
    {
        // Gives the SDK the current showInterstitial value for every location.
        return showInterstitial;
    }

    void didDisplayInterstitial(CBLocation location)
    {
    }


    // More Apps delegate methods

    void didFailToLoadMoreApps(CBLocation location, CBImpressionError error)
    {
    }

    void didDismissMoreApps(CBLocation location)
    {
    }

    void didCloseMoreApps(CBLocation location)
    {
    }

    void didClickMoreApps(CBLocation location)
    {
    }

    void didCacheMoreApps(CBLocation location)
    {
    }

    bool shouldDisplayMoreApps(CBLocation location)
    {
        // Gives the SDK the current showMoreApps value.
        return showMoreApps;
    }

    void didDisplayMoreApps(CBLocation location)
    {
    }


    // Record Click

    void didFailToRecordClick(CBLocation location, CBClickError error)
    {
    }

    // Rewarded Video delegate methods

    void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)
    {
    }

    void didDismissRewardedVideo(CBLocation location)
    {
        // Any rewarded-video dismissal reports false to onFinishedVideoAd.
        onFinishedVideoAd(false);
    }

    void didCloseRewardedVideo(CBLocation location)
    {
    }

    void didClickRewardedVideo(CBLocation location)
    {
    }

    void didCacheRewardedVideo(CBLocation location)
    {
    }

    bool shouldDisplayRewardedVideo(CBLocation location)
    {
        // Gives the SDK the current showRewardedVideo value.
        return showRewardedVideo;
    }

    void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        // The reward amount and location are ignored, and only success is reported.
        onFinishedVideoAd(true);
    }

    void didDisplayRewardedVideo(CBLocation location)
    {
    }

    // In-Play Delegate Methods

    void didCacheInPlay(CBLocation location)
    {
    }

    /// <summary>
    /// In-play load failures, like the other failure events here, are received but not acted on.
    /// </summary>
    void didFailToLoadInPlay(CBLocation location, CBImpressionError error)
    {
    }

    void didPauseClickForConfirmation()
    {
    }

    void willDisplayVideo(CBLocation location)
    {
    }
}
