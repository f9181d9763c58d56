/*
 * Wraps Unity Ads through a lazily created shared instance. init starts the SDK with the game id
 * and test mode off. Plain or rewarded placements are shown only when the SDK reports them ready.
 * Only rewarded shows pass a result callback, which maps Finished to onFinishedVideoAd(true) and
 * Skipped or Failed to false.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAd : AdInterface
{
    // singleton
    private static UnityAd _inst = null;
    public static UnityAd Instance
    {
        get
        {
            if (_inst == null)
                _inst = new UnityAd();

            return _inst;
        }
    }

    public override void init(bool debugMode)
    {
        base.init(debugMode);

        Advertisement.Initialize(Constants.UNITY_GAME_ID, false); // testmode -> test devices only.
    }

    protected override void Log(string msg)
    {
        if (debugModeEnabled)
            Debug.Log("UnityAd - " + msg);
    }

    public void showVideoAd()
    {
        // When the placement is not ready, the call does nothing and no callback follows.
        if (Advertisement.IsReady("video"))
        {
            Log("showVideoAd");
            Advertisement.Show("video");
        }
    }

    public void showRewardedAd()
    {
        Log("showRewardedAd@1");
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Log("showRewardedAd@2");
            ShowOptions options = new ShowOptions();
            // Only this path sets resultCallback, so plain video results never reach
            // onFinishedVideoAd.
            options.resultCallback = HandleShowResult;

            Advertisement.Show("rewardedVideo", options);
        }
    }

    public bool canShowVideoAd()
    {
        return Advertisement.IsReady("video");
    }

    public bool canShowRewardedAd()
    {
        // Logs the initialization and support state before the readiness check, which helps
        // explain a false result.
        Log("Unity ads initizalized: " + Advertisement.isInitialized);
        Log("Unity ads is supported: " + Advertisement.isSupported);
        return Advertisement.IsReady("rewardedVideo");
    }

    void HandleShowResult(ShowResult result)
    {
        // Each listed result calls onFinishedVideoAd once before logging.
        switch (result)
        {
            case ShowResult.Finished:
                onFinishedVideoAd(true);
                Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                onFinishedVideoAd(false);
                Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                onFinishedVideoAd(false);
                Log("The ad failed to be shown.");
                break;
        }
    }
}
