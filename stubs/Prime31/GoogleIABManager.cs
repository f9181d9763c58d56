// Stand-in for the billing plugin's event class (a billing service, not rebuilt here).
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class GoogleIABManager
	{
		public static event Action billingSupportedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, string> purchaseFailedEvent;

		internal static void billingSupported() { billingSupportedEvent?.Invoke(); }
		internal static void queryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> products) { queryInventorySucceededEvent?.Invoke(purchases, products); }
		internal static void purchaseSucceeded(GooglePurchase purchase) { purchaseSucceededEvent?.Invoke(purchase); }
		internal static void purchaseFailed(string productId, string error) { purchaseFailedEvent?.Invoke(productId, error); }
	}
}
