// Stand-in for the Google Play billing plug-in that StoreScript calls: only those members. It bills nothing
// and answers unpaid; only a test's own call, adding to GoogleIAB.paid, says that the user paid.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;

		public GooglePurchase (string productId)
		{
			this.productId = productId;
		}

		public override string ToString ()
		{
			return GetType ().Name + " " + productId;
		}
	}

	public class GoogleSkuInfo : GooglePurchase
	{
		public GoogleSkuInfo (string productId) : base (productId)
		{
		}
	}

	public class GoogleIAB
	{
		// The products that the user paid for: only a test's own call adds to it.
		public static List<string> paid = new List<string> ();

		public static void init (string publicKey)
		{
		}

		public static void queryInventory (string[] skus)
		{
			GoogleIABManager.queryInventory (skus);
		}

		public static void purchaseProduct (string sku)
		{
			GoogleIABManager.purchaseProduct (sku);
		}
	}

	public class GoogleIABManager
	{
		public static event Action billingSupportedEvent;
		public static event Action<string> billingNotSupportedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;
		public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string> purchaseFailedEvent;
		public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
		public static event Action<string> consumePurchaseFailedEvent;

		public static void queryInventory (string[] skus)
		{
			List<GooglePurchase> purchases = new List<GooglePurchase> ();
			List<GoogleSkuInfo> skuInfos = new List<GoogleSkuInfo> ();
			for (int i = 0; i < skus.Length; i++) {
				skuInfos.Add (new GoogleSkuInfo (skus [i]));
				if (GoogleIAB.paid.Contains (skus [i])) {
					purchases.Add (new GooglePurchase (skus [i]));
				}
			}
			if (queryInventorySucceededEvent != null) {
				queryInventorySucceededEvent (purchases, skuInfos);
			}
		}

		public static void purchaseProduct (string sku)
		{
			if (GoogleIAB.paid.Contains (sku)) {
				if (purchaseSucceededEvent != null) {
					purchaseSucceededEvent (new GooglePurchase (sku));
				}
			} else if (purchaseFailedEvent != null) {
				purchaseFailedEvent ("not paid: " + sku);
			}
		}
	}

	public class Utils
	{
		public static void logObject (IList items)
		{
			for (int i = 0; i < items.Count; i++) {
				Debug.Log (items [i]);
			}
		}
	}
}
