/*
 * Keeps one scene-wide GUI2D that creates, tracks and removes the game's 2D menus, popups, HUD and
 * splash on a single root canvas. Each screen is loaded by path from Resources (the splash from a
 * prefab field), instantiated, parented under the canvas or a given parent, reset to a fixed
 * position and unit scale, and its component is stored in a field. The matching Close or Destroy
 * method tears it down and nulls that field, so the Has and getter members report what is open.
 * Screens that add a TopInfoPanel share one field for it, so only the newest panel is tracked.
 * Some popups also show or hide the ad banner or pause and resume audio.
 */
using System.Collections;
using UnityEngine;

public class GUI2D : MonoBehaviour {
	/// <summary>
	/// Set in Awake to the most recently awakened GUI2D; several Close methods call through it, so
	/// they act on that instance.
	/// </summary>
	public static GUI2D Instance;
	/// <summary>
	/// Read from this GameObject in Awake, as is _rect; the create, camera and size methods depend
	/// on Awake having run first.
	/// </summary>
	Canvas canvas;
	RectTransform _rect;

	MainMenu mainMenuGUI;
	MapSelection mapSelectionGUI;
	GameModeSelection gameModeSelectionGUI;
	
	HUD hud;
	
	/// <summary>
	/// Public so other code can read the loading screen; DestroyLoading and its fade coroutine are
	/// what clear it here.
	/// </summary>
	public Loading loadingGUI;
	PauseMenu pauseMenu;
	Results results;
	
	
	MissionGUI missionGUI;
	MissionResults missionResults;
	MissionInfoGUI missionInfoGUI;
	DailyBonusGUI dailyBonus;
	
	GarageGUI garageGUI;
	ConfirmPopUp confirmPopUp;
	NotEnoughMoneyPopup notEnoughMoneyPopup;
	IAPGUI iAPGUI;
	OptionsGUI optionsGUI;

	RevivePopup revivePopup;
	public static float topInfoPanelYOffset = 40;

	/// <summary>
	/// One slot shared by every screen here that adds a top panel. Creating a new panel overwrites
	/// it, and any method that calls CloseTopInfoPanel destroys whichever panel is stored,
	/// whichever screen created it.
	/// </summary>
	TopInfoPanel topInfoPanel;

	UnlockMapPopup unlockMapPopup;

	TutorialPremiumCar tutorialPremiumCar;
	TutorialPart tutorialPart;

	GameServicesGUI gameServicesGUI;
	RatingPopup ratingPopup;
	RewardPopup rewardPopup;

	StarterCarGUI starterCarGUI;

	public float screenHeight = 768;

	int lastBgr = -1;

	CustomizationGUI customizationGUI;
	public CustomItemCard p_CustomItemCard;

	TimeChallengeFinishGUI timeChallengeFinishGUI;

	SpecialOffersGUI specialOffersGUI;
    /// <summary>
    /// Prefab reference assigned in the Unity inspector and cloned by CreateSplash; the splash
    /// field below holds the live clone.
    /// </summary>
    public Splash p_SplashGUI;
    private Splash splash;

    public static float canvasXScaler = 1.163f;

	/// <summary>
	/// A newer GUI2D takes over the singleton: DestroyImmediate removes the older GUI2D component
	/// at once, while its GameObject stays in the scene.
	/// </summary>
	void Awake() {
		if(Instance != null) {
			DestroyImmediate(Instance);
		}
		Instance = this;
		
		canvas = GetComponent<Canvas>();
		_rect = GetComponent<RectTransform>();
	}

    public void Awaken() { }
	
	public RectTransform Rect { get { return _rect; } }

	/// <summary>
	/// Width of the root canvas RectTransform in canvas units, which can differ from screen pixels
	/// when the canvas is scaled; the height getter below works the same way.
	/// </summary>
	public float getRootCanvasWidth() {

		return _rect.rect.width;
	}

	public float getRootCanvasHeight() {
		
		return _rect.rect.height;
	}

	/// <summary>
	/// Static so callers need no GUI2D reference, but it goes through SoundManager.Instance, which
	/// must exist when it is called.
	/// </summary>
	public static void playTapSound() {
		SoundManager.Instance.Play2D(SoundManager.eSoundClip2D.fx_GuiTap
		                             , 0
		                             , 1f);
	}

	#region Canvas

	/// <summary>
	/// Returns whatever camera the canvas has assigned, which may be null if none is set.
	/// </summary>
	public Camera getGUICamera() {
		return canvas.worldCamera;
	}

	public Canvas getRootCanvas() {
		return canvas;
	}

	#endregion


    #region MainMenu
    /// <summary>
    /// Closes any open main menu first so at most one is tracked, then loads the prefab and parents
    /// it with worldPositionStays false so it keeps its prefab-local layout. Position and scale are
    /// reset, setScaleX is applied and a top panel is added as its first child.
    /// </summary>
    public void ShowMainMenuGUI() {
		CloseMainMenuGUI();
		
		Object resource = Resources.Load("GUI/MainMenu");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;

		mainMenuGUI = go.GetComponent<MainMenu>();

		mainMenuGUI.setScaleX();

		// The panel is a child of the menu, so destroying the menu also removes it;
		// CloseMainMenuGUI still clears the shared topInfoPanel field first.
		CreateTopInfoPanel(go.transform);
	}
	
	public bool HasMainMenuGUI() {
		return mainMenuGUI != null;
	}
	
	public MainMenu MainMenuGUI
	{
		get {
			return mainMenuGUI;
		}
	}
	
	public void CloseMainMenuGUI() {
		if(mainMenuGUI != null) {

			// Runs before Destroy so the shared panel field does not keep pointing at a panel that
			// is about to be destroyed along with its parent.
			CloseTopInfoPanel();
			
			Destroy(mainMenuGUI.gameObject);
			mainMenuGUI = null;
    	}
	}
    #endregion


    #region MapSelection
    /// <summary>
    /// Builds the map selection screen with the same load, parent, reset, scale and top-panel steps
    /// as ShowMainMenuGUI.
    /// </summary>
    public void ShowMapSelectionGUI() {
		CloseMainMenuGUI();
		
		Object resource = Resources.Load("GUI/MapSelection");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		
		mapSelectionGUI = go.GetComponent<MapSelection>();
		
		mapSelectionGUI.setScaleX();

		CreateTopInfoPanel(go.transform);
	}
	
	public MapSelection MapSelectionGUI {
		get {
			return mapSelectionGUI;
		} 
	}
	
	public bool HasMapSelectionGUI() {
		return mapSelectionGUI != null;
	}
	
	public void CloseMapSelectionGUI() {
		if(mapSelectionGUI != null) {

			CloseTopInfoPanel();
			
			// Stops the screen's coroutines now, because Destroy only takes effect later in the
			// frame and they could otherwise still run until the object is actually removed.
			mapSelectionGUI.StopAllCoroutines();
			
			Destroy(mapSelectionGUI.gameObject);
			mapSelectionGUI = null;
		}
	}
    #endregion


    #region GameModeSelection
    /// <summary>
    /// Closes an existing mode selection first, then follows the ShowMainMenuGUI steps.
    /// </summary>
    public void ShowGameModeSelectionGUI() {
		CloseGameModeSelectionGUI();
		
		Object resource = Resources.Load("GUI/GameModeSelection");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		
		gameModeSelectionGUI = go.GetComponent<GameModeSelection>();
		
		gameModeSelectionGUI.setScaleX();

		CreateTopInfoPanel(go.transform);
	}
	
	public bool HasGameModeSelectionGUI() {
		return gameModeSelectionGUI != null;
	}
	
	public void CloseGameModeSelectionGUI() {
		if(gameModeSelectionGUI != null) {
			
			CloseTopInfoPanel();

			gameModeSelectionGUI.StopAllCoroutines();
			
			Destroy(gameModeSelectionGUI.gameObject);
			gameModeSelectionGUI = null;
		}
	}
    #endregion


    #region HUD
    /// <summary>
    /// Does not remove an existing HUD and adds no top panel; the field tracks only the newest
    /// instance, so DestroyHUD should run before a second create.
    /// </summary>
    public void CreateHUD() {
		Object resource = Resources.Load("GUI/HUD");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		hud = go.GetComponent<HUD>();
		hud.setScaleX();
	}

	public HUD Hud() {
		return hud;
	}

	public void DestroyHUD() {
		if(hud != null) {
			Destroy(hud.gameObject);
			hud = null;
		}
	}
    #endregion


    #region Loading
    /// <summary>
    /// mapTitleVis is applied after scaling through setMapLblVis; the parameterless overload below
    /// passes true.
    /// </summary>
    public void CreateLoading(bool mapTitleVis)
    {
		Object resource = Resources.Load("GUI/Loading");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		loadingGUI = go.GetComponent<Loading>();
		loadingGUI.setScaleX();
		loadingGUI.setMapLblVis(mapTitleVis);
	}

	public void CreateLoading() {
		CreateLoading(true);
	}

	/// <summary>
	/// Without arguments the loading screen is removed at once, with no fade.
	/// </summary>
	public void DestroyLoading() {
		DestroyLoading(false);
	}
	
	public void DestroyLoading(bool withFade) {
		if(loadingGUI != null) {
			if(withFade) {
				// StartCoroutine runs _destroyLoading up to its first yield right away, so
				// fadeOutBgr is called while the null check above still holds.
				StartCoroutine(_destroyLoading());
			}
			else {
				
				Destroy(loadingGUI.gameObject);
				loadingGUI = null;
			}
		}
	}
	
	/// <summary>
	/// loadingGUI stays set during the 0.6 s fade, so HasLoading-style checks and later
	/// DestroyLoading calls still see it until the wait ends; once one of them has removed it,
	/// the rest find nothing left to remove.
	/// </summary>
	IEnumerator _destroyLoading() {
		loadingGUI.fadeOutBgr();
		
		// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the removal waits until
		// time runs again.
		yield return new WaitForSeconds(0.6f);
		if(loadingGUI == null)
			yield break;
		
		Destroy(loadingGUI.gameObject);
		loadingGUI = null;
	}
    #endregion

    #region PauseMenu
    /// <summary>
    /// Does not close an existing pause menu; the field holds only the latest one.
    /// </summary>
    public void CreatePauseMenu() {
		Object resource = Resources.Load("GUI/IngamePausePopup");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		pauseMenu = go.GetComponent<PauseMenu>();
	}

	/// <summary>
	/// Teardown order is the popup's own destroyPopup, resuming audio, removing the mission GUI and
	/// shared top panel, and only then destroying the menu object. The banner is hidden even when
	/// no pause menu was open.
	/// </summary>
	public void ClosePauseMenu() {
		if(pauseMenu != null) {
			pauseMenu.destroyPopup();
			
			SoundManager.resumeAudioListener();
			
			// Instance is this object unless a later GUI2D replaced it in Awake.
			Instance.CloseMissionGUI();

			Instance.CloseTopInfoPanel();
			
			Destroy(pauseMenu.gameObject);
			pauseMenu = null;
		}
		
		AdManager.Instance.hideBanner();
	}
    #endregion

    #region Results
    public void CreateResults() {
		Object resource = Resources.Load("GUI/Results");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		results = go.GetComponent<Results>();

		// Only for non-premium users is the banner refreshed through AdmobAd; showBanner below
		// runs for every user.
		if(!User.Instance.isPremiumUser()) {
			AdmobAd.Instance.refreshBanner(true, false);
		}
		
		AdManager.Instance.showBanner();
	}
	public Results ResultsGUI() {
		return results;
	}

	/// <summary>
	/// Results is torn down through its own close() rather than a Destroy here; the field is
	/// cleared right after, and the banner is hidden whether or not results were open.
	/// </summary>
	public void CloseResults() {
		if(results != null) {
			Instance.CloseTopInfoPanel();
		
			results.close();
			results = null;
		}

		AdManager.Instance.hideBanner();
	}
    #endregion

    #region MissionGUI
    /// <summary>
    /// Parent and local position come from the caller instead of the canvas, and an earlier mission
    /// GUI is not removed first. ClosePauseMenu, CloseMissionResults and CloseMissionInfoGUI all
    /// remove it.
    /// </summary>
    public void CreateMissionGUI(Transform parent, Vector3 pos) {
		Object resource = Resources.Load("GUI/MissionGUI");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(parent, false);
		go.transform.localPosition = pos;
		go.transform.localScale = Vector3.one;
		missionGUI = go.GetComponent<MissionGUI>();
	}
	public MissionGUI getMissionGUI() {
		return missionGUI;
	}
	
	public void CloseMissionGUI() {
		if(missionGUI != null) {
			missionGUI.StopAllCoroutines();
			
			Destroy(missionGUI.gameObject);
			missionGUI = null;
		}
	}
    #endregion

    #region MissionResults
    public void CreateMissionResults() {
		Object resource = Resources.Load("GUI/MissionResults");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		// The banner is shown for every user here, without the premium check CreateResults makes
		// before refreshing it.
		AdManager.Instance.showBanner();
		missionResults = go.GetComponent<MissionResults>();
	}
	public MissionResults getMissionResults() {
		return missionResults;
	}
	
	/// <summary>
	/// Removes the mission GUI and shared top panel before the results themselves; the banner is
	/// hidden regardless.
	/// </summary>
	public void CloseMissionResults() {
		if(missionResults != null) {
			
			CloseMissionGUI();

			Instance.CloseTopInfoPanel();

			missionResults.close();
			missionResults = null;
		}

		AdManager.Instance.hideBanner();
	}
    #endregion

    #region MissionInfoGUI
    public void CreateMissionInfoGUI() {
		Object resource = Resources.Load("GUI/MissionInfoGUI");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		missionInfoGUI = go.GetComponent<MissionInfoGUI>();
	}
	public MissionInfoGUI getMissionInfoGUI() {
		return missionInfoGUI;
	}
	
	/// <summary>
	/// Also removes any mission GUI before the info screen closes itself.
	/// </summary>
	public void CloseMissionInfoGUI() {
		if(missionInfoGUI != null) {
			CloseMissionGUI();
			
			missionInfoGUI.close();
			missionInfoGUI = null;
		}
	}
    #endregion


    #region DailyBonus
    /// <summary>
    /// Closes an existing daily bonus first, so the field tracks a single popup.
    /// </summary>
    public void ShowDailyBonus() {
		CloseDailyBonus();
		
		Object resource = Resources.Load("GUI/DailyBonus");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		dailyBonus = go.GetComponent<DailyBonusGUI>();
	}
	
	public bool HasDailyBonus() {
		return dailyBonus != null;
	}
	
	public DailyBonusGUI DailyBonusGUI
	{
		get {
			return dailyBonus;
		}
	}
	
	public void CloseDailyBonus() {
		if(dailyBonus != null) {
			dailyBonus.close();
			dailyBonus = null;
		}
	}
    #endregion


    #region GarageGUI
    /// <summary>
    /// Closes an existing garage first, then follows the ShowMainMenuGUI steps, including the top
    /// panel.
    /// </summary>
    public void ShowGarageGUI() {
		CloseGarageGUI();
		
		Object resource = Resources.Load("GUI/GarageGUI");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		garageGUI = go.GetComponent<GarageGUI>();
		
		garageGUI.setScaleX();

		CreateTopInfoPanel(go.transform);
	}
	
	public GarageGUI GarageGUI {
		get {
			return garageGUI;
		}
	}
	
	/// <summary>
	/// onClosed runs first, while the garage object and its coroutines are still alive; then
	/// coroutines are stopped and the object destroyed.
	/// </summary>
	public void CloseGarageGUI() {
		if(garageGUI != null) {

			CloseTopInfoPanel();

			garageGUI.onClosed();
			
			garageGUI.StopAllCoroutines();
			
			Destroy(garageGUI.gameObject);
			garageGUI = null;
		}
	}
    #endregion


    #region ConfirmPopUp
    /// <summary>
    /// The public setter lets outside code replace or clear the reference; destroyInfoPopup only
    /// closes what is stored here.
    /// </summary>
    public ConfirmPopUp ConfirmPopUp {
		get {
			return confirmPopUp;
		} 
		set {
			confirmPopUp = value;
		}
	}
	
	public void CreateConfirmPopup() {
		Object resource = Resources.Load ("GUI/ConfirmPopup");
		GameObject go = Instantiate (resource) as GameObject;
		go.transform.SetParent (canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		confirmPopUp = go.GetComponent<ConfirmPopUp>();
	}
	
	/// <summary>
	/// Builds an info popup on top of CreateConfirmPopup; each call creates a new popup and
	/// overwrites the stored one.
	/// </summary>
	public void CreateInfoPopup(string title, string desc) {
		CreateConfirmPopup();
		ConfirmPopUp.setMode(POPUP_TYPE.INFO);
		ConfirmPopUp.setTitle(title);
		ConfirmPopUp.setDesc(desc);
	}
	
	public void CreateCancelConfirmPopup() {
		CreateConfirmPopup();
		ConfirmPopUp.setMode(POPUP_TYPE.CANCEL_CONFIRM);	
	}
	
	/// <summary>
	/// Confirm and info popups share one field, so both method names close the same popup.
	/// </summary>
	public void destroyConfirmPopup() {
		destroyInfoPopup();
	}
	
	public void destroyInfoPopup() {
		if(confirmPopUp != null) {
			confirmPopUp.close();
			
			confirmPopUp = null;
		}
	}
    #endregion


    #region NotEnoughMoneyPopup
    public NotEnoughMoneyPopup NotEnoughMoneyPopup {
		get {
			return notEnoughMoneyPopup;
		}
		set {
			notEnoughMoneyPopup = value;
		}
	}
	
	public void CreateNotEnoughMoneyPopup() {
		Object resource = Resources.Load("GUI/NotEnoughMoneyPopup");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		notEnoughMoneyPopup = go.GetComponent<NotEnoughMoneyPopup>();
	}
	
	public void CloseNotEnoughMoneyPopup() {
		if(notEnoughMoneyPopup != null) {
			notEnoughMoneyPopup.close();
			notEnoughMoneyPopup = null;
		}
	}
    #endregion


    #region IAPGUI
    /// <summary>
    /// No close method exists here for this screen; outside code can clear the reference only
    /// through this setter.
    /// </summary>
    public IAPGUI IAPGUI {
		get {
			return iAPGUI;
		} 
		set {
			iAPGUI = value;
		}
	}
	
	public void CreateIAPGUI() {
		Object resource = Resources.Load("GUI/IAPGUI");
		GameObject go = Instantiate (resource) as GameObject;
		go.transform.SetParent (canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		iAPGUI = go.GetComponent<IAPGUI>();
		iAPGUI.setScaleX();
	}
    #endregion


    #region OptionsGUI
    public OptionsGUI OptionsGUI {
		get {
			return optionsGUI;
		} 
		set {
			optionsGUI = value;
		}
	}
	
	public void CreateOptionsGUI() {
		Object resource = Resources.Load("GUI/OptionsGUI");
		GameObject go = Instantiate (resource) as GameObject;
		go.transform.SetParent (canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		optionsGUI = go.GetComponent<OptionsGUI>();
		optionsGUI.setScaleX();
	}
	#endregion


	#region RevivePopup
	public RevivePopup RevivePopup {
		get {
			return revivePopup;
		}
		set {
			revivePopup = value;
		}
	}
	
	/// <summary>
	/// Shows the ad banner as soon as the popup is created; CloseRevivePopup hides it again.
	/// </summary>
	public void CreateRevivePopup() {
		Object resource = Resources.Load("GUI/RevivePopup");
		GameObject go = Instantiate (resource) as GameObject;
		go.transform.SetParent (canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		revivePopup = go.GetComponent<RevivePopup>();
		
		AdManager.Instance.showBanner();
	}
	
	/// <summary>
	/// Removes the shared top panel before the popup closes itself; the banner is hidden even when
	/// no popup was open.
	/// </summary>
	public void CloseRevivePopup() {
		if(revivePopup != null) {
			Instance.CloseTopInfoPanel();

			revivePopup.close();
			revivePopup = null;
		}

		AdManager.Instance.hideBanner();
	}
    #endregion


    #region TopInfoPanel

    public TopInfoPanel TopInfoPanel {
		get {
			return topInfoPanel;
		} 
		set {
			topInfoPanel = value;
		}
	}
	
	/// <summary>
	/// Default siblingIndex 0 makes the panel the parent's first child, so it draws behind the
	/// parent's other UI children, since later siblings draw on top.
	/// </summary>
	public void CreateTopInfoPanel(Transform parent, int siblingIndex = 0) {
		CreateTopInfoPanelWithOffSet(parent, 0, siblingIndex);
	}

	/// <summary>
	/// Default siblingIndex -1 leaves the panel last, where SetParent placed it, so it draws over
	/// its siblings. 0 moves it first, and any other value goes to that index: SpecialOffers passes
	/// 1, so the panel sits right after the first child.
	/// </summary>
	public void CreateTopInfoPanelWithOffSet(Transform parent, float yOffset, int siblingIndex = -1) {
		Object resource = Resources.Load("GUI/TopInfoPanel");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(parent, false);
		// Using += keeps the prefab's own local position and shifts only y: a prefab at y 0 with
		// yOffset 40 ends at y 40.
		go.transform.localPosition += new Vector3(0,yOffset,0);
		go.transform.localScale = Vector3.one;
		
		if(siblingIndex == 0) {
			go.transform.SetAsFirstSibling();
		} else if(siblingIndex != -1) {
			go.transform.SetSiblingIndex(siblingIndex);
		}
		
		// Overwrites the shared slot even if another panel is still open; that older panel is then
		// no longer tracked here.
		topInfoPanel = go.GetComponent<TopInfoPanel>();
	}
	
	public void CloseTopInfoPanel() {
		if(topInfoPanel != null) {
			
			Destroy(topInfoPanel.gameObject);
			topInfoPanel = null;
		}
	}
    #endregion


    #region UnlockMapPopup
    public UnlockMapPopup UnlockMapPopup {
		get {
			return unlockMapPopup;
		} 
		set {
			unlockMapPopup = value;
		}
	}
	
	public void CreateUnlockMapPopup() {
		Object resource = Resources.Load("GUI/UnlockMapPopup");
		GameObject go = Instantiate (resource) as GameObject;
		go.transform.SetParent (canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		unlockMapPopup = go.GetComponent<UnlockMapPopup>();
	}
	
	public void CloseUnlockMapPopup() {
		if(unlockMapPopup != null) {
			unlockMapPopup.close();
			unlockMapPopup = null;
		}
	}
    #endregion


    #region PopupBgrGUI
    /// <summary>
    /// Returns the background without storing it, so the caller owns it; SetAsFirstSibling puts it
    /// behind the parent's other children, and it is destroyed with the parent.
    /// </summary>
    public PopupBgrGUI CreatePopupBgrGUI(Transform parent) {
		Object resource = Resources.Load("GUI/PopupBgrGUI");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(parent, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		go.transform.SetAsFirstSibling();
		
		return go.GetComponent<PopupBgrGUI>();
	}
    #endregion


    #region TutorialPremiumCar
    public TutorialPremiumCar TutorialPremiumCar {
		get {
			return tutorialPremiumCar;
		} 
		set {
			tutorialPremiumCar = value;
		}
	}
	
	public void CreateTutorialPremiumCar() {
		Object resource = Resources.Load("GUI/TutorialPremiumCar");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		tutorialPremiumCar = go.GetComponent<TutorialPremiumCar>();
	}
	
	public void CloseTutorialPremiumCar() {
		if(tutorialPremiumCar != null) {
			Destroy(tutorialPremiumCar.gameObject);
			tutorialPremiumCar = null;
		}
	}
    #endregion


    #region TutorialPart
    public TutorialPart TutorialPart {
		get {
			return tutorialPart;
		} 
		set {
			tutorialPart = value;
		}
	}
	
	public void CreateTutorialPart() {
		// Pauses audio globally (sources set to ignoreListenerPause keep playing);
		// CloseTutorialPart resumes it through SoundManager.resumeAudioListener.
		AudioListener.pause = true;
		
		Object resource = Resources.Load("GUI/TutorialPart");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		tutorialPart = go.GetComponent<TutorialPart>();
	}

	public void CloseTutorialPart() {
		if(tutorialPart != null) {
			SoundManager.resumeAudioListener();

			Destroy(tutorialPart.gameObject);
			tutorialPart = null;
		}
	}
    #endregion


    #region GameServices
    public GameServicesGUI GameServicesGUI {
		get {
			return gameServicesGUI;
		} 
		set {
			gameServicesGUI = value;
		}
	}
	
	public void CreateGameServicesGUI() {
		Object resource = Resources.Load("GUI/GoogleGameServices");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		gameServicesGUI = go.GetComponent<GameServicesGUI>();
	}
	
	public void CloseGameServicesGUI() {
		if(gameServicesGUI != null) {
			gameServicesGUI.close();
			gameServicesGUI = null;
		}
	}
    #endregion


    #region RatingPopup
    public RatingPopup RatingPopup {
		get {
			return ratingPopup;
		}
		set {
			ratingPopup = value;
		}
	}
	
	public void CreateRatingPopup() {
		Object resource = Resources.Load("GUI/RatingPopup");
		GameObject go = Instantiate (resource) as GameObject;
		go.transform.SetParent (canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		ratingPopup = go.GetComponent<RatingPopup>();
	}
	
	public void CloseRatingPopup() {
		if(ratingPopup != null) {
			ratingPopup.close();
			ratingPopup = null;
		}
	}
    #endregion


    #region RewardPopup
    public RewardPopup RewardPopup {
		get {
			return rewardPopup;
		} 
		set {
			rewardPopup = value;
		}
	}
	
	public void CreateRewardPopup() {
		// Pauses audio the same way as CreateTutorialPart; CloseRewardPopup resumes it.
		AudioListener.pause = true;
		
		Object resource = Resources.Load("GUI/RewardPopup");
		GameObject go = Instantiate (resource) as GameObject;
		go.transform.SetParent (canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		
		RewardPopup = go.GetComponent<RewardPopup>();
	}
	
	public void ShowVehicleRewardPopup(int vehId) {
		// The text is built before the popup exists, so if the vehId lookup throws, nothing is
		// created and audio is not paused.
		string desc = "CONGRATULATION!\n YOU JUST UNLOCKED A NEW VEHICLE: "+VehicleParams.vehicleParamss[vehId].Name+" !";
		CreateRewardPopup();
		RewardPopup.setDesc(desc);
	}
	
	public void ShowMapRewardPopup(int mapId) {
		// As with the vehicle reward, a failing mapId lookup stops the call before the popup is
		// created.
		string desc = "CONGRATULATION!\n YOU JUST UNLOCKED A NEW MAP: "+Road.themeNames[mapId]+" !";
		CreateRewardPopup();
		RewardPopup.setDesc(desc);
	}
	
	public void CloseRewardPopup() {
		if(rewardPopup != null) {
			SoundManager.resumeAudioListener();

			Destroy(rewardPopup.gameObject);
			rewardPopup = null;
		}
	}
    #endregion


    #region StarterCarGUI
    /// <summary>
    /// Closes an existing starter car screen first; unlike most full screens here, no top panel is
    /// added.
    /// </summary>
    public void ShowStarterCarGUI() {
		CloseStarterCarGUI();
		
		Object resource = Resources.Load("GUI/StarterCarGUI");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		starterCarGUI = go.GetComponent<StarterCarGUI>();
		
		starterCarGUI.setScaleX();
	}
	
	public StarterCarGUI StarterCarGUI {
		get {
			return starterCarGUI;
		}
	}
	
	public void CloseStarterCarGUI() {
		if(starterCarGUI != null) {
			
			starterCarGUI.StopAllCoroutines();
			
			Destroy(starterCarGUI.gameObject);
			starterCarGUI = null;
		}
	}
    #endregion


    #region CustomizationGUI
    public void ShowCustomizationGUI() {
		CloseCustomizationGUI();
		
		Object resource = Resources.Load("GUI/CustomizationGUI");
		GameObject go = Instantiate(resource) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		customizationGUI = go.GetComponent<CustomizationGUI>();
		
		customizationGUI.setScaleX();

		// The panel is parented to the component's transform, the same object as go.
		CreateTopInfoPanel(customizationGUI.transform);
	}
    
	public CustomizationGUI CustomizationGUI {
		get {
			return customizationGUI;
		}
	}
	
	public void CloseCustomizationGUI() {
		if(customizationGUI != null) {

			CloseTopInfoPanel();
			
			Destroy(customizationGUI.gameObject);
			customizationGUI = null;
		}
	}
    #endregion


    #region TimeChallengeFinishGUI
    public TimeChallengeFinishGUI TChallengeFinishGUI {
		get {
			return timeChallengeFinishGUI;
		} 
		set {
			timeChallengeFinishGUI = value;
		}
	}
	
	public void CreateTimeChallengeFinishGUI() {
		Object resource = Resources.Load("GUI/TimeChallengeFinishGUI");
		GameObject go = Instantiate (resource) as GameObject;
		go.transform.SetParent (canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		// Stored through the property setter, which writes the same field the close method checks.
		TChallengeFinishGUI = go.GetComponent<TimeChallengeFinishGUI>();

		AdManager.Instance.showBanner();
	}
	
	public void CloseTimeChallengeFinishGUI() {
		if(timeChallengeFinishGUI != null) {
			timeChallengeFinishGUI.close();
			timeChallengeFinishGUI = null;
		}

		AdManager.Instance.hideBanner();
	}
    #endregion

    #region SpecialOffersGUI
    public SpecialOffersGUI SpecialOffersGUI {
		get {
			return specialOffersGUI;
		} 
		set {
			specialOffersGUI = value;
		}
	}
	
	public void CreateSpecialOffersGUI() {
		Object resource = Resources.Load("GUI/SpecialOfferGUI");
		GameObject go = Instantiate (resource) as GameObject;
		go.transform.SetParent (canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		specialOffersGUI = go.GetComponent<SpecialOffersGUI>();
		
		specialOffersGUI.setScaleX();
		
		// Index 1 places the panel as the second child instead of the first.
		CreateTopInfoPanel(go.transform, 1);
	}
	
	public void CloseSpecialOffersGUI() {
		if(specialOffersGUI != null) {
			
			CloseTopInfoPanel();
			
			Destroy(specialOffersGUI.gameObject);
			specialOffersGUI = null;
		}
	}
    #endregion

    /// <summary>
    /// Uses a different prefab but stores its ConfirmPopUp in the shared confirm slot, so
    /// destroyInfoPopup and destroyConfirmPopup close it too, and it replaces any popup stored
    /// there.
    /// </summary>
    public void CreateDebugInfoPopup(string title, string desc) {
		Object resource = Resources.Load("GUI/DebugInfoPopup");
		GameObject go = Instantiate (resource) as GameObject;
		go.transform.SetParent (canvas.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		ConfirmPopUp = go.GetComponent<ConfirmPopUp>();
		ConfirmPopUp.setMode(POPUP_TYPE.INFO);
		ConfirmPopUp.setTitle(title);
		ConfirmPopUp.setDesc(desc);
	}

    #region "Splash"
    /// <summary>
    /// Clones the p_SplashGUI prefab instead of loading from Resources, and does not remove an
    /// earlier splash, whose reference is overwritten.
    /// </summary>
    public void CreateSplash()
    {
        // Create the object and instantiate it via prefab object
        splash = Instantiate<Splash>(p_SplashGUI);

        // Setting parent
        splash.transform.SetParent(canvas.transform, false);

        // Setting position
        splash.transform.localPosition = Vector3.zero;

        // Set scale size
        splash.transform.localScale = Vector3.one;

        // Set scale
        splash.setScaleX();
    }

    public void DestroySplash()
    {
        // Always starts the coroutine; the null checks inside decide whether anything happens.
        StartCoroutine(_destroySplash());
    }

    /// <summary>
    /// The null checks run when the coroutine starts and after the fade, so calling DestroySplash
    /// with no splash open, or again during the fade, does nothing more.
    /// </summary>
    private IEnumerator _destroySplash()
    {
        if (splash == null)
            yield break;

        // The fade starts now; the object is removed only after 0.6 s of scaled time.
        splash.fadeOutBgr();

        yield return new WaitForSeconds(0.6f);
        if (splash == null)
            yield break;

        Destroy(splash.gameObject);
        splash = null;
    }
    #endregion
}
