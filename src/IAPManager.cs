/*
 * Base for store purchase backends, reached through a lazily created singleton that is always an
 * IAPManager_ANDROID. Its virtual members do nothing and getItemPrice returns N/A until a subclass
 * overrides them. Results come back through the two public delegate fields, which callers assign.
 */
using UnityEngine;

public class IAPManager {
	protected bool debugMode;
	#region Static Instance
	private static IAPManager _inst = null;
	
	public static IAPManager Instance{
		get{
			if(_inst == null){
				_inst = new IAPManager_ANDROID();
			}
			return _inst;
		}
	}
	#endregion
	
	protected void Log( string msg ){
		if(debugMode){
			Debug.Log("IAPManager - " + msg);
		}
	}
	
	public virtual void init(bool debug){
	}
	
	protected virtual void addHandlers(){
	}
	
	protected virtual void remHandlers(){
	}
	
	public virtual void purchaseItem(string item){
	}
	
	public virtual void restorePurchases(){
	}
	
	public virtual string getItemPrice(string item){
		return "N/A";
	}
	
	public virtual void deInit(){
	}
	
	public delegate void OnPurchaseFINISHED(string item, bool completed);
	public delegate void OnRestorePurchaseOK(string purchase);
	
	public OnPurchaseFINISHED 		onPurchaseFINISHED;
	public OnRestorePurchaseOK		onRestorePurchaseOK;
}
