/*
 * Drives FPSCounter at fixed frame rates through Scene.Frames to check the level it picks: 30 fps
 * gives Low with the first shadow distance, and 60 fps gives Med with the second. The choice is
 * saved as AutoDetail 1 and the counter disables itself. With AutoDetail already saved, the
 * counter measures nothing and the level stays as it was.
 */
using UnityEngine;
using Xunit;

public class QualityTests
{
	[Fact]
	public void ThirtyFpsPicksLowAndSavesTheChoice()
	{
		Scene.Create();
		FPSCounter counter = new GameObject("FPSCounter").AddComponent<FPSCounter>();

		Time.timeScale = 0;
		Scene.Frames(5, 30);
		Time.timeScale = 1;
		Scene.Frames(70, 30);

		Assert.Equal((int)Constants.eGraphicsQuality.Low, QualitySettings.GetQualityLevel());
		Assert.Equal(Constants.ShadowDistances[0], QualitySettings.shadowDistance);
		Assert.Equal(1, PlayerPrefs.GetInt("AutoDetail"));
		Assert.False(counter.enabled);
	}

	[Fact]
	public void SixtyFpsPicksMed()
	{
		Scene.Create();
		new GameObject("FPSCounter").AddComponent<FPSCounter>();

		Scene.Frames(130, 60);

		Assert.Equal((int)Constants.eGraphicsQuality.Med, QualitySettings.GetQualityLevel());
		Assert.Equal(Constants.ShadowDistances[1], QualitySettings.shadowDistance);
	}

	[Fact]
	public void SavedChoiceSkipsTheMeasure()
	{
		Scene.Create();
		PlayerPrefs.SetInt("AutoDetail", 1);
		int level = QualitySettings.GetQualityLevel();
		FPSCounter counter = new GameObject("FPSCounter").AddComponent<FPSCounter>();

		Scene.Frames(70, 30);

		Assert.False(counter.enabled);
		Assert.Equal(level, QualitySettings.GetQualityLevel());
	}
}
