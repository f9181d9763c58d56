/*
 * Base for platform game-service backends, reached through a lazily created singleton that is
 * always a GSManagerAndroid. The virtual members here do nothing and isLoggedIn reports false
 * until a subclass overrides them.
 */
using UnityEngine;

public class GameServicesManager {
	#region Static Instance
	private static GameServicesManager _inst = null;
	
	public static GameServicesManager Instance{
		get{
			if(_inst == null){
				_inst = new GSManagerAndroid();
			}
			return _inst;
		}
	}
	#endregion
	
	protected bool debugMode;
	/// <summary>
	/// Subclasses set this in init to ignore repeated calls.
	/// </summary>
	protected bool inited;
	
	protected virtual void log( string msg ){
	}
	
	public virtual void init(bool dbgMode){
	}
	
	public virtual void deInit(){
	}
	
	public virtual void tryToLogin(){
	}
	
	public virtual bool isLoggedIn(){
		return false;
	}
	
	#region ACHIEVEMENT/LEADERBOARD
	public virtual void showAchievements(){
	}
	
	public virtual void showLeaderboards(){
	}
	
	public virtual void unlockAchievement(string achID){
	}
	
	public virtual void increaseAchievement(string achID, int steps){
	}
	
	public virtual void submitScore(string ldbID, long score){
	}	
	#endregion
}
