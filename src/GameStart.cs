using UnityEngine;

/// <summary>
/// The first scene's start, beside the GUI root: applies the saved graphics quality, starts the ad
/// networks, game services and purchases, then shows the splash and the main menu.
/// </summary>
public class GameStart : MonoBehaviour
{
	public bool debugMode = false;

	void Start()
	{
		if (User.Instance.AutoDetail == 1)
			Util.setGraphicsQuality((Constants.eGraphicsQuality)User.Instance.GraphicsQuality);

		foreach (Constants.eAds ad in Constants.ADS)
			getAd(ad).init(debugMode);
		GameServicesManager.Instance.init(debugMode);
		IAPManager.Instance.init(debugMode);

		GUI2D.Instance.CreateSplash();
		GUI2D.Instance.DestroySplash();
		GUI2D.Instance.ShowMainMenuGUI();
	}

	AdInterface getAd(Constants.eAds ad)
	{
		switch (ad)
		{
			case Constants.eAds.ChartBoost:
				return ChartBoostAd.Instance;
			case Constants.eAds.UnityAds:
				return UnityAd.Instance;
			default:
				return AdmobAd.Instance;
		}
	}
}
