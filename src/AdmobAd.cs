/*
 * Defines the AdMob layer over AdInterface. A lazily created shared instance is always the Android
 * subclass. Its virtual banner, interstitial and rewarded-video calls default to reporting nothing
 * ready and doing nothing.
 */
using UnityEngine;


public class AdmobAd : AdInterface
{
    protected bool isBannerCreated;
    protected bool isVideoAdReadyToShow;
    protected bool bz;

    // singleton
    private static AdmobAd _inst = null;
    public static AdmobAd Instance
    {
        get
        {
            // The first read builds the Android instance, and every later read returns that same
            // object.
            if (_inst == null)
                _inst = new AdmobAd_ANDROID();

            return _inst;
        }
    }

    public virtual bool canShowFullScreenAd() { return false; }
    public virtual void showFullScreenAd() { }

    public virtual void showBannerAd() { }
    public virtual void hideBanner() { }
    public virtual void refreshBanner(bool ingame, bool force = false) { }

    public virtual bool canShowRewardedAd() { return false; }
    public virtual void showRewardedAd() { }
    public virtual void requestRewardVideo(float waitingTime = 5) { }
}
