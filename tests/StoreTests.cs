/*
 * Covers in-app purchases through IAPManager and GoogleIAB, and the lookup tables in Constants.
 * Purchases are declined unless letPurchasesGoThrough(true) is called. Results arrive through
 * onPurchaseFINISHED and onRestorePurchaseOK only after frames have run, which is why each step is
 * followed by Scene.Frames.
 */
using System.Collections.Generic;
using Prime31;
using Xunit;

public class StoreTests
{
	[Fact]
	public void PurchaseAnswersFalseByDefaultAndNobodyBecomesPremium()
	{
		Scene.Create();
		List<string> finished = new List<string>();
		IAPManager iap = IAPManager.Instance;
		iap.onPurchaseFINISHED = (item, completed) => finished.Add(item + ":" + completed);
		iap.init(false);
		Scene.Frames(2);

		iap.purchaseItem(Constants.IAP_CAR_RAMMER);
		Scene.Frames(1);
		// With purchases not let through, the purchase is reported as false and the user does not
		// become premium.
		Assert.Equal(new[] { Constants.IAP_CAR_RAMMER + ":False" }, finished);
		Assert.False(User.Instance.isPremiumUser());
	}

	[Fact]
	public void PurchasesThatGoThroughAreConsumedOrRestoredAndPricesComeFromTheStore()
	{
		Scene.Create();
		GoogleIAB.setProduct(Constants.IAP_CAR_BLUR, "$1.99");
		GoogleIAB.letPurchasesGoThrough(true);
		List<string> finished = new List<string>();
		List<string> restored = new List<string>();
		IAPManager iap = IAPManager.Instance;
		iap.onPurchaseFINISHED = (item, completed) => finished.Add(item + ":" + completed);
		iap.onRestorePurchaseOK = item => restored.Add(item);
		iap.init(false);
		Scene.Frames(2);
		// Only a product given to setProduct has a store price; any other reads N/A.
		Assert.Equal("$1.99", iap.getItemPrice(Constants.IAP_CAR_BLUR));
		Assert.Equal("N/A", iap.getItemPrice(Constants.IAP_CAR_HERMES));

		iap.purchaseItem(Constants.IAP_CAR_RAMMER);
		iap.purchaseItem(Constants.IAP_COIN_PACK_SMALL);
		Scene.Frames(2);
		// Both purchases report true and make the user premium. The coin pack is consumable, so it
		// no longer counts as owned.
		Assert.Equal(new[] { Constants.IAP_CAR_RAMMER + ":True", Constants.IAP_COIN_PACK_SMALL + ":True" }, finished);
		Assert.True(User.Instance.isPremiumUser());
		Assert.DoesNotContain(Constants.IAP_COIN_PACK_SMALL, GoogleIAB.ownedProducts);

		iap.restorePurchases();
		Scene.Frames(1);
		// Restoring gives back only the car; the consumed coin pack is not restored.
		Assert.Equal(new[] { Constants.IAP_CAR_RAMMER }, restored);
	}

	[Fact]
	public void CatalogueLooksUpBothWaysAndUnknownIdsFallBack()
	{
		Assert.Equal("HILLS MAP", Constants.getIAP_Names(Constants.IAP_MAP_MOUNTAIN));
		Assert.Equal("PRICE CUTTER", Constants.getIAP_Names(Constants.IAP_PRICE_CUTTER));
		Assert.Equal("ITEM", Constants.getIAP_Names("unknown"));
		Assert.True(Constants.isConsumableItem(Constants.IAP_COIN_PACK_LARGE));
		Assert.False(Constants.isConsumableItem(Constants.IAP_DOUBLE_COINS));

		// The reverse lookups give UNKNOWN or -1 outside their tables, as for coin pack 3, vehicle
		// 1, the city map, or an id of the wrong kind.
		Assert.Equal(Constants.IAP_COIN_PACK_MEDIUM, Constants.getCoinIAP((int)Constants.eCoinPacks.Medium));
		Assert.Equal("UNKNOWN", Constants.getCoinIAP(3));
		Assert.Equal(Constants.IAP_CAR_HERMES, Constants.getVehicleIAP(19));
		Assert.Equal("UNKNOWN", Constants.getVehicleIAP(1));
		Assert.Equal(11, Constants.getVehicleIDByIAP(Constants.IAP_CAR_FIRETRUCK));
		Assert.Equal(-1, Constants.getVehicleIDByIAP(Constants.IAP_MAP_ARCTIC));
		Assert.Equal(Constants.IAP_MAP_ARCTIC, Constants.getMapIAP((int)eMap.ARCTIC));
		Assert.Equal("UNKNOWN", Constants.getMapIAP((int)eMap.CITY));
		Assert.Equal((int)eMap.DESERT, Constants.getMapIDByIAP(Constants.IAP_MAP_DESERT));
		Assert.Equal(-1, Constants.getMapIDByIAP(Constants.IAP_CAR_RAMMER));

		// An achievement without steps gives 0. getLeaderboardID gives an empty string for 3 or -1
		// as the first index, or for 4 as the second.
		Assert.Equal(50, Constants.getAchievementSteps(Constants.ACHIEVEMENT_KICK_OUT_50_CARS));
		Assert.Equal(0, Constants.getAchievementSteps(Constants.ACHIEVEMENT_BUY_1_CAR));
		Assert.Equal(Constants.LEADERBOARD_TIME_TRIAL_ARCTIC, Constants.getLeaderboardID(2, (int)eMap.ARCTIC));
		Assert.Equal(string.Empty, Constants.getLeaderboardID(3, 0));
		Assert.Equal(string.Empty, Constants.getLeaderboardID(0, 4));
		Assert.Equal(string.Empty, Constants.getLeaderboardID(-1, 0));
	}
}
