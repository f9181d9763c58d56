/*
 * Checks GUI2D's screens and popups in the root that Scene.Create builds: where each is parented,
 * what its labels say, whether audio is paused, and that closing removes it. Destroy takes effect
 * at the end of a frame, so the tests call Scene.Frames before counting children or comparing a
 * screen with null. Until then a destroyed screen still compares unequal to null.
 */
using System;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GuiTests
{
	/// <summary>
	/// Finds the named child with Transform.Find and reads its Text. A missing child makes Find
	/// return null, and the next call then throws NullReferenceException.
	/// </summary>
	static string label(Component screen, string name)
	{
		return screen.transform.Find(name).GetComponent<Text>().text;
	}

	[Fact]
	public void ScreenShowsUnderCanvasScaledWithTopInfoPanelAndIsGoneAfterClose()
	{
		GUI2D gui = Scene.Create();
		gui.ShowMainMenuGUI();
		MainMenu menu = gui.MainMenuGUI;

		Assert.Same(gui.transform, menu.transform.parent);
		// A shown screen is scaled on x by GUI2D.canvasXScaler, and the top info panel moves under
		// whichever screen is current.
		Assert.Equal(GUI2D.canvasXScaler, menu.transform.localScale.x);
		Assert.Same(menu.transform, gui.TopInfoPanel.transform.parent);

		gui.ShowMapSelectionGUI();
		Assert.False(gui.HasMainMenuGUI());
		Assert.True(menu != null);
		Scene.Frames(1);
		Assert.True(menu == null);
		Assert.Same(gui.MapSelectionGUI.transform, gui.TopInfoPanel.transform.parent);
	}

	[Fact]
	public void EveryScreenLoadsWithItsComponentAndCloses()
	{
		GUI2D gui = Scene.Create();
		gui.ShowGameModeSelectionGUI();
		gui.ShowDailyBonus();
		gui.ShowGarageGUI();
		gui.CreateIAPGUI();
		gui.CreateOptionsGUI();
		gui.ShowStarterCarGUI();
		gui.ShowCustomizationGUI();
		gui.CreateSpecialOffersGUI();
		gui.CreateHUD();
		gui.CreateNotEnoughMoneyPopup();
		gui.CreateUnlockMapPopup();
		gui.CreateGameServicesGUI();
		gui.CreateRatingPopup();
		gui.CreateTutorialPremiumCar();
		gui.CreateMissionResults();
		gui.CreateMissionInfoGUI();
		gui.CreateRevivePopup();
		gui.CreateTimeChallengeFinishGUI();
		Assert.NotNull(gui.CreatePopupBgrGUI(gui.transform));
		// Eighteen screens are created plus the popup background, giving 19 children of the root.
		Assert.Equal(19, gui.transform.childCount);
		Assert.Equal(1, gui.TopInfoPanel.transform.GetSiblingIndex());

		// Sixteen screens are closed. The IAP and options screens and the popup background get no
		// close call, and after the frame three children remain.
		gui.CloseGameModeSelectionGUI();
		gui.CloseDailyBonus();
		gui.CloseGarageGUI();
		gui.CloseStarterCarGUI();
		gui.CloseCustomizationGUI();
		gui.CloseSpecialOffersGUI();
		gui.DestroyHUD();
		gui.CloseNotEnoughMoneyPopup();
		gui.CloseUnlockMapPopup();
		gui.CloseGameServicesGUI();
		gui.CloseRatingPopup();
		gui.CloseTutorialPremiumCar();
		gui.CloseMissionResults();
		gui.CloseMissionInfoGUI();
		gui.CloseRevivePopup();
		gui.CloseTimeChallengeFinishGUI();
		Scene.Frames(1);
		Assert.Equal(3, gui.transform.childCount);
	}

	[Fact]
	public void ClosingPauseMenuResumesAudioClosesOverlaysAndHidesBanner()
	{
		GUI2D gui = Scene.Create();
		AdmobAd.Instance.init(false);
		gui.CreateResults();
		Assert.True(AdMobAndroid.bannerCreated);
		gui.CloseResults();
		Assert.True(AdMobAndroid.bannerHidden);

		gui.CreatePauseMenu();
		AudioListener.pause = true;
		gui.CreateMissionGUI(gui.transform, Vector3.zero);
		gui.CreateTopInfoPanelWithOffSet(gui.transform, GUI2D.topInfoPanelYOffset);
		Assert.Equal(GUI2D.topInfoPanelYOffset, gui.TopInfoPanel.transform.localPosition.y);
		AdManager.Instance.showBanner();

		// One ClosePauseMenu must unpause audio, drop the mission GUI and top info panel, and hide
		// the banner shown just before it. After the frame, nothing is left under the root.
		gui.ClosePauseMenu();
		Assert.False(AudioListener.pause);
		Assert.Null(gui.getMissionGUI());
		Assert.Null(gui.TopInfoPanel);
		Assert.True(AdMobAndroid.bannerHidden);
		Scene.Frames(1);
		Assert.Equal(0, gui.transform.childCount);
	}

	[Fact]
	public void LoadingAndSplashAreRemovedOnlyAfterTheirFade()
	{
		GUI2D gui = Scene.Create();
		// With false, the map label starts hidden; without the argument (855), it is shown.
		gui.CreateLoading(false);
		Loading loading = gui.loadingGUI;
		Assert.False(loading.transform.Find("MapLbl").gameObject.activeSelf);
		gui.CreateSplash();

		gui.DestroyLoading(true);
		gui.DestroySplash();
		// Thirty frames at 60 fps is half a second. The fade is still under way, so the loading
		// screen exists with an alpha strictly between 0 and 1. Repeating both destroy calls
		// mid-fade is allowed, and ten more frames remove everything.
		Scene.Frames(30);
		Assert.True(loading != null);
		Assert.InRange(loading.GetComponent<CanvasGroup>().alpha, 0.01f, 0.99f);
		gui.DestroyLoading(true);
		gui.DestroySplash();
		Scene.Frames(10);
		Assert.True(loading == null);
		Assert.Null(gui.loadingGUI);
		Assert.Equal(0, gui.transform.childCount);
		Scene.Frames(30);

		gui.CreateLoading();
		Assert.True(gui.loadingGUI.transform.Find("MapLbl").gameObject.activeSelf);
		gui.DestroyLoading();
		Scene.Frames(1);
		Assert.Equal(0, gui.transform.childCount);
	}

	[Fact]
	public void PopupsShowTheirModeTitleAndDescription()
	{
		GUI2D gui = Scene.Create();
		// One ConfirmPopUp serves the cancel-confirm, info and debug popups. Info mode hides
		// CancelBtn, and the debug popup puts its second argument in Desc.
		gui.CreateCancelConfirmPopup();
		Assert.True(gui.ConfirmPopUp.transform.Find("CancelBtn").gameObject.activeSelf);

		gui.CreateInfoPopup("TITLE", "DESC");
		Assert.False(gui.ConfirmPopUp.transform.Find("CancelBtn").gameObject.activeSelf);
		Assert.Equal("TITLE", label(gui.ConfirmPopUp, "Title"));
		Assert.Equal("DESC", label(gui.ConfirmPopUp, "Desc"));

		gui.CreateDebugInfoPopup("MODE", "DEBUG");
		Assert.Equal("DEBUG", label(gui.ConfirmPopUp, "Desc"));
		gui.destroyConfirmPopup();
		Scene.Frames(1);
		Assert.Equal(2, gui.transform.childCount);
	}

	[Fact]
	public void RewardPopupsNameTheUnlockAndPauseAudioUntilClosed()
	{
		GUI2D gui = Scene.Create();
		// Ids out of range throw IndexOutOfRangeException before any popup is made or any audio is
		// paused. Vehicle index Length is one past the end.
		Assert.Throws<IndexOutOfRangeException>(() => gui.ShowVehicleRewardPopup(VehicleParams.vehicleParamss.Length));
		Assert.Throws<IndexOutOfRangeException>(() => gui.ShowMapRewardPopup(-1));
		Assert.Null(gui.RewardPopup);
		Assert.False(AudioListener.pause);

		// Vehicle 7 is named RACECAR and eMap.MOUNTAIN is named HILLS. The popup keeps audio
		// paused until CloseRewardPopup.
		gui.ShowVehicleRewardPopup(7);
		Assert.Contains("YOU JUST UNLOCKED A NEW VEHICLE: RACECAR !", label(gui.RewardPopup, "Desc"));
		Assert.True(AudioListener.pause);
		gui.CloseRewardPopup();
		Assert.False(AudioListener.pause);

		gui.ShowMapRewardPopup((int)eMap.MOUNTAIN);
		Assert.Contains("YOU JUST UNLOCKED A NEW MAP: HILLS !", label(gui.RewardPopup, "Desc"));
	}

	[Fact]
	public void PartTutorialPausesAudioAndResumesItOnClose()
	{
		GUI2D gui = Scene.Create();
		gui.CreateTutorialPart();
		Assert.True(AudioListener.pause);

		gui.CloseTutorialPart();
		Assert.False(AudioListener.pause);
		Assert.Null(gui.TutorialPart);
	}

	[Fact]
	public void TapSoundPlaysGuiTap()
	{
		Scene.Create();
		GUI2D.playTapSound();

		// playTapSound is static. The SoundManager's AudioSource must hold the clip named after
		// fx_GuiTap and be playing.
		AudioSource source = SoundManager.Instance.GetComponent<AudioSource>();
		Assert.Equal(SoundManager.eSoundClip2D.fx_GuiTap.ToString(), source.clip.name);
		Assert.True(source.isPlaying);
	}
}
