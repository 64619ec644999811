/*
 * Connects Google in-app billing for a single remove-ads product. OnEnable initialises billing and
 * attaches handlers to the static GoogleIABManager events, and OnDisable detaches them. Start
 * builds the table of known product ids and then queries the inventory. Owned or newly bought
 * products reach listeners through OnSuccessfullPurchase_Event, while failures are only logged.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Prime31;


public class StoreScript : MonoBehaviour
{
		/// <summary>
		/// Keys are the product ids this store responds to in inventory results; Start adds the
		/// remove-ads id with a placeholder value.
		/// </summary>
		private Hashtable table;
		private bool showUnlockAllButton;
		private bool enableGUI = true;

		/// <summary>
		/// Raised with the product id when a purchase is found or completes. Every raise is
		/// null-checked, so it is fine to have no listeners.
		/// </summary>
		public event Action<string> OnSuccessfullPurchase_Event;
		public event Action<string> OnSuccessfullRestore_Event;
		public event Action<string> OnPurchaseFailed_Event;



		#region monobehaviour

		void OnEnable ()
		{
				GoogleIAB.init (AGameUtils.INAPP_ID);

				// Attaching here and detaching in OnDisable stops the static manager events from
				// calling into a disabled store.
				GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
				GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
				GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
				GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
				GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
				GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
				GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
				GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
				GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		}


		void Start ()
		{
				// The table is created in Start, which runs after OnEnable. The inventory handler
				// reads it, and the query that fills it is only sent on the next line.
				table = new Hashtable ();
				table.Add (GameConstants.string_Tag_For_InApp_Remove_Ads_Preference, -1);
				RestoreProducts ();
		}


		void OnDisable ()
		{
				// Remove all event handlers
				GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
				GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
				GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
				GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
				GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
				GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
				GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
				GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
				GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		}

		#endregion


		#region GoogleIAB event listeners

		void billingSupportedEvent ()
		{
				Debug.Log (" *** billingSupportedEvent");
		}


		void billingNotSupportedEvent (string error)
		{
				Debug.Log (" *** billingNotSupportedEvent  " + error);
		}


		void queryInventorySucceededEvent (List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
		{
				Debug.Log (string.Format ("  ***  queryInventorySucceededEvent. total purchases: {0}, total skus: {1}",
						purchases.Count, skus.Count));
				Utils.logObject (purchases);
				Utils.logObject (skus);
				
				// The first loop raises the event for the first owned remove-ads purchase and
				// stops. The second loop raises it again for every match, so one owned purchase
				// reaches listeners twice and listeners must tolerate repeats.
				for (int i = 0; i < purchases.Count; i++) {

						if (table.Contains (purchases [i].productId)) {
								if (purchases [i].productId == GameConstants.string_Tag_For_InApp_Remove_Ads_Preference) {

										if (OnSuccessfullPurchase_Event != null) {
												OnSuccessfullPurchase_Event (purchases [i].productId);
										}

										Debug.Log ("#####  queryInventorySucceededEvent():  Test Purchase Consumed");
										break;
								}
						}
				}

				for (int i = 0; i < purchases.Count; i++) {
						if (table.Contains (purchases [i].productId)) {
								if (purchases [i].productId == GameConstants.string_Tag_For_InApp_Remove_Ads_Preference) {
										if (OnSuccessfullPurchase_Event != null) {
												OnSuccessfullPurchase_Event (purchases [i].productId);
										}
								}
						}
				}
		}


		void queryInventoryFailedEvent (string error)
		{
				Debug.Log (" *** queryInventoryFailedEvent  " + error);
		}


		void purchaseCompleteAwaitingVerificationEvent (string purchaseData, string signature)
		{
				Debug.Log (" *** purchaseCompleteAwaitingVerificationEvent. purchaseData  " + purchaseData + ", signature  " + signature);
		}


		void purchaseSucceededEvent (GooglePurchase purchase)
		{
				Debug.Log (" ***---- purchaseSucceededEvent  " + purchase);

				// The static test product id is reported and returns early, whatever the table
				// holds.
				if (purchase.productId == "android.test.purchased") {
						if (OnSuccessfullPurchase_Event != null) {
								OnSuccessfullPurchase_Event (purchase.productId);
						}
						return;
				}

				// Any other product is reported only if its id equals the remove-ads id.
				if (OnSuccessfullPurchase_Event != null && purchase.productId == GameConstants.string_Tag_For_InApp_Remove_Ads_Preference) {
						OnSuccessfullPurchase_Event (purchase.productId);
				}
		}


		void purchaseFailedEvent (string error)
		{
				Debug.Log (" *** purchaseFailedEvent  " + error);
		}


		void consumePurchaseSucceededEvent (GooglePurchase purchase)
		{
				Debug.Log (" ***----- consumePurchaseSucceededEvent  " + purchase);

				// Any consumed product is reported, without checking its id.
				if (OnSuccessfullPurchase_Event != null) {
						OnSuccessfullPurchase_Event (purchase.productId);
				}
		}


		void consumePurchaseFailedEvent (string error)
		{
				Debug.Log (" *** consumePurchaseFailedEvent  " + error);
		}

		#endregion


		#region API usage

		public void PurchaseProduct (string sku)
		{
				GoogleIAB.purchaseProduct (sku);
		}


		public void RestoreProducts ()
		{
				// Only the remove-ads id is queried; owned purchases come back through
				// queryInventorySucceededEvent.
				string[] skus = new string[] {
						GameConstants.string_Tag_For_InApp_Remove_Ads_Preference,
				};
				GoogleIAB.queryInventory (skus);
		}


		void UnlockAll ()
		{
		}

		#endregion


		public bool isInternetConnected ()
		{
				// Carrier data and local network both count as connected, and NotReachable returns
				// false. Unity reachability reports only the type of network available, not
				// whether a server actually answers.
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
						return true;
				} else {
						return false;
				}
		}

}
