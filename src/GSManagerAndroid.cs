/*
 * Google Play Games backend for the game-services singleton, built on the Prime31 PlayGameServices
 * plugin. init must run first: it sets debug logging, tries a silent sign-in and subscribes to
 * authentication failures. After any failure, enableReLogin stays false and later tryToLogin calls
 * do nothing. Achievement and score calls run as coroutines on GUI2D.Instance and are dropped when
 * that object is missing or the player is not signed in.
 */
using UnityEngine;
using System.Collections;
using Prime31;

public class GSManagerAndroid : GameServicesManager {
	
	bool enableReLogin 	= true;
	
	public GSManagerAndroid(){
	}
	
	protected override void log( string msg){
		if(debugMode){
			Debug.Log("GSManagerANDROID - " + msg);
		}
	}
	
	/// <summary>
	/// Repeat calls return early, so the failure handler is subscribed only once.
	/// </summary>
	public override void init(bool dbgMode){
		if(inited){
			return;
		}
		
		debugMode 			= dbgMode;
		inited				= true;
		
		PlayGameServices.enableDebugLog(dbgMode);
		tryToLogin();
		GPGManager.authenticationFailedEvent += authenticationFailedEvent;
	}
	
	public override bool isLoggedIn(){
		return PlayGameServices.isSignedIn();
	}
	
	public override void tryToLogin(){
		if(enableReLogin
			&& Application.internetReachability != NetworkReachability.NotReachable)
		{
			PlayGameServices.attemptSilentAuthentication();
		}
	}
	
	/// <summary>
	/// inited stays true here, so a later init call returns at once and does not subscribe again.
	/// </summary>
	public override void deInit(){
		GPGManager.authenticationFailedEvent -= authenticationFailedEvent;
	}
	
	void authenticationFailedEvent( string error ){
		enableReLogin = false;
	}
	
	#region ACHIEVEMENT/LEADERBOARD
	/// <summary>
	/// When signed out, this starts an interactive sign-in instead, and only if the device has
	/// network access.
	/// </summary>
	public override void showAchievements(){
		if(PlayGameServices.isSignedIn()){
			PlayGameServices.showAchievements();
		}
		else if( Application.internetReachability != NetworkReachability.NotReachable ){	
			PlayGameServices.authenticate();
		}
	}
	
	public override void showLeaderboards(){
		if(PlayGameServices.isSignedIn()){
			PlayGameServices.showLeaderboards();
		}
		else if( Application.internetReachability != NetworkReachability.NotReachable ){	
			PlayGameServices.authenticate();
		}
	}
	
	IEnumerator _unlockAchievement( string achID ){
		if(PlayGameServices.isSignedIn()){
			PlayGameServices.unlockAchievement(achID, true);
		}
		yield return 0;
	}
	
	public override void unlockAchievement(string achID){
		if( GUI2D.Instance != null){
			GUI2D.Instance.StartCoroutine(_unlockAchievement( achID ));
		}
	}
	
	IEnumerator _increaseAchievement( string achID, int steps){
		if(PlayGameServices.isSignedIn()){
			PlayGameServices.incrementAchievement (achID, steps);
		}
		yield return 0;
	}
	
	public override void increaseAchievement(string achID, int steps){
		// Zero or negative step counts are ignored before any coroutine starts.
		if( steps <= 0 ) return;
		
		if( GUI2D.Instance != null){
			GUI2D.Instance.StartCoroutine( _increaseAchievement( achID, steps ));
		}
	}
	
	IEnumerator _submitScore( string ldbID, long score ){
		if(PlayGameServices.isSignedIn()){
			PlayGameServices.submitScore (ldbID, score, string.Empty);
		}
		yield return 0;
	}
	
	public override void submitScore(string ldbID, long score){
		if( GUI2D.Instance != null){
			GUI2D.Instance.StartCoroutine( _submitScore( ldbID, score ));
		}
	}
	#endregion
}
