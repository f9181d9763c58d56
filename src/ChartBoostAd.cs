/*
 * Defines the Chartboost layer over AdInterface. A lazily created shared instance is always
 * ChartBoostAd_Mobile and logs with its own prefix. Its virtual interstitial and rewarded-video
 * calls default to reporting nothing available and doing nothing.
 */
using UnityEngine;

public class ChartBoostAd : AdInterface
{
    // singleton
    private static ChartBoostAd _inst = null;
    public static ChartBoostAd Instance
    {
        get
        {
            if (_inst == null)
                _inst = new ChartBoostAd_Mobile();

            return _inst;
        }
    }

    protected override void Log(string msg)
    {
        if (debugModeEnabled)
            Debug.Log("ChartboostAd - " + msg);
    }

    public virtual bool hasFullScreenAd() { return false; }
    public virtual void cacheFullScreenAd() { }
    public virtual void showFullScreenAd() { }

    public virtual bool canShowRewardedAd() { return false; }
    public virtual void showRewardedVideoAd() { }
}
