/*
 * Google Play billing on Android through the Prime31 GoogleIAB plugin, whose answers arrive as
 * GoogleIABManager events. init subscribes the handlers and then starts billing. The
 * billing-supported answer queries Constants.IAPS, and each inventory answer fills the price table
 * that getItemPrice reads. purchaseItem and restorePurchases only send requests; the handlers
 * report the outcomes to the IAPManager base, and deInit unsubscribes them.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class IAPManager_ANDROID : IAPManager {
	
	/// <summary>
	/// Store prices by product id, overwritten by each inventory answer and empty until the first
	/// one arrives.
	/// </summary>
	Dictionary<string, string> prices = new Dictionary<string, string>();
	/// <summary>
	/// Only the next inventory answer restores owned items; the query sent after billing starts
	/// restores nothing unless a restore is pending.
	/// </summary>
	bool restoreRequested = false;
	
	/// <summary>
	/// The products and purchases of Constants.IAPS are asked for once billing answers.
	/// </summary>
	public override void init(bool debug){
		debugMode = debug;
		
		// Subscribed before GoogleIAB.init so that its answer has a listener; every init adds one
		// more subscription, so pair each init with deInit.
		addHandlers();
		GoogleIAB.init(Constants.GOOGLE_PLAY_LIC_KEY);
	}
	
	protected override void addHandlers(){
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
	}
	
	protected override void remHandlers(){
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
	}
	
	public override void deInit(){
		remHandlers();
	}
	
	void billingSupportedEvent(){
		Log("billing supported");
		GoogleIAB.queryInventory(Constants.IAPS);
	}
	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> products ){
		foreach(GoogleSkuInfo product in products){
			prices[product.productId] = product.price;
		}
		
		if(restoreRequested){
			restoreRequested = false;
			foreach(GooglePurchase purchase in purchases){
				// Consumables are consumed on purchase, so they are not restored.
				if(!Constants.isConsumableItem(purchase.productId)){
					onRestorePurchaseOK(purchase.productId);
				}
			}
		}
	}
	
	public override void purchaseItem(string item){
		Log("purchaseItem: " + item);
		GoogleIAB.purchaseProduct(item);
	}
	
	/// <summary>
	/// A consumable is consumed so that it can be bought again.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase ){
		if(Constants.isConsumableItem(purchase.productId)){
			GoogleIAB.consumeProduct(purchase.productId);
		}
		
		// Any completed purchase, consumable or not, marks the player premium.
		User.Instance.setPremiumUser();
		onPurchaseFINISHED(purchase.productId, true);
	}
	
	void purchaseFailedEvent( string item, string error ){
		Log("purchase failed: " + error);
		onPurchaseFINISHED(item, false);
	}
	
	public override void restorePurchases(){
		restoreRequested = true;
		GoogleIAB.queryInventory(Constants.IAPS);
	}
	
	public override string getItemPrice(string item){
		if(prices.ContainsKey(item)){
			return prices[item];
		}
		
		// Used before any inventory answer, or for an id the store did not price.
		return base.getItemPrice(item);
	}
}
