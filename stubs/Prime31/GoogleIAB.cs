// Stand-in for a Prime31-style Google Play billing plugin (a billing service, not rebuilt here). It answers
// unpaid: a purchase fails unless a test's own call lets purchases go through, and it knows only the
// products and prices that a test's own call gave it. Answers come on the next frame through GoogleIABManager.
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}

	public class GoogleSkuInfo
	{
		public string productId;
		public string price;
	}

	public static class GoogleIAB
	{
		static Dictionary<string, string> prices = new Dictionary<string, string>();
		static bool purchasesGoThrough;

		public static List<string> ownedProducts { get; } = new List<string>();

		// A test's own calls: what the store sells, and whether it takes the payment.
		public static void setProduct(string productId, string price)
		{
			prices[productId] = price;
		}

		public static void letPurchasesGoThrough(bool goThrough)
		{
			purchasesGoThrough = goThrough;
		}

		public static void init(string publicKey)
		{
			Engine.later(() => GoogleIABManager.billingSupported());
		}

		public static void queryInventory(string[] skus)
		{
			Engine.later(() =>
			{
				List<GooglePurchase> purchases = new List<GooglePurchase>();
				List<GoogleSkuInfo> products = new List<GoogleSkuInfo>();
				foreach (string sku in skus)
				{
					if (ownedProducts.Contains(sku))
						purchases.Add(new GooglePurchase { productId = sku });
					if (prices.ContainsKey(sku))
						products.Add(new GoogleSkuInfo { productId = sku, price = prices[sku] });
				}
				GoogleIABManager.queryInventorySucceeded(purchases, products);
			});
		}

		public static void purchaseProduct(string sku)
		{
			Engine.later(() =>
			{
				if (!purchasesGoThrough)
				{
					GoogleIABManager.purchaseFailed(sku, "payment declined");
					return;
				}
				ownedProducts.Add(sku);
				GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = sku });
			});
		}

		public static void consumeProduct(string sku)
		{
			Engine.later(() => ownedProducts.Remove(sku));
		}

		internal static void reset()
		{
			prices.Clear();
			purchasesGoThrough = false;
			ownedProducts.Clear();
		}
	}
}
