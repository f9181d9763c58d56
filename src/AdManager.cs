using UnityEngine;

/// <summary>
/// The banner of the screens that show one: the AdMob banner, never for premium users.
/// </summary>
public class AdManager
{
    // singleton
    private static AdManager _inst = null;
    public static AdManager Instance
    {
        get
        {
            if (_inst == null)
                _inst = new AdManager();

            return _inst;
        }
    }

    public void showBanner()
    {
        if (!User.Instance.isPremiumUser())
            AdmobAd.Instance.showBannerAd();
    }

    public void hideBanner()
    {
        AdmobAd.Instance.hideBanner();
    }
}
