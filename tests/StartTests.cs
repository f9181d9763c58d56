/*
 * Checks GameStart in a fresh scene. After one frame the main menu is open, the splash is still
 * present and all three ad networks are enabled. Forty frames later the splash is gone, and the
 * saved Low quality applies along with its shadow distance.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartOpensMainMenuRemovesSplashAfterFadeAndAppliesSavedQuality()
	{
		GUI2D gui = Scene.Create();
		PlayerPrefs.SetInt("AutoDetail", 1);
		PlayerPrefs.SetInt("GraphicsQuality", (int)Constants.eGraphicsQuality.Low);
		new GameObject("GameStart").AddComponent<GameStart>();

		Scene.Frames(1);
		Assert.True(gui.HasMainMenuGUI());
		Assert.NotNull(Scene.Under<Splash>(gui.transform));
		Assert.True(AdmobAd.Instance.IsEnabled && ChartBoostAd.Instance.IsEnabled && UnityAd.Instance.IsEnabled);

		Scene.Frames(40);
		Assert.Null(Scene.Under<Splash>(gui.transform));
		Assert.Equal((int)Constants.eGraphicsQuality.Low, QualitySettings.GetQualityLevel());
		Assert.Equal(Constants.ShadowDistances[0], QualitySettings.shadowDistance);
	}
}
