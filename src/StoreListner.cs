/*
 * Handles Android in-app billing events by granting purchased items and keeping the store buttons
 * in step with what is owned. OnEnable subscribes to IABAndroidManager's static events, and
 * OnDisable removes the same handlers. Only a successful purchase reaches UnlockObjects; the other
 * events just log, and a restore also shows an alert. UnlockObjects updates flags and counters on
 * GameIDs.Instance, confirms through DialogScript, records a GA event and calls DisableLocks,
 * which turns off the button of each owned upgrade.
 */
using UnityEngine;

public class StoreListner : MonoBehaviour
{
	/// <summary>
	/// Indexed by position: entries 2, 3 and 4 are the speed, score and ad-free buttons, so the
	/// array needs at least five elements.
	/// </summary>
	public GameObject[] buttons;

	private void DisableLocks()
	{
		// Each check only turns a button off and never back on, so repeated calls give the same
		// result.
		if (GameIDs.Instance.Speeddrese) {
			buttons[2].gameObject.collider.enabled=false;
			buttons[2].gameObject.transform.GetComponent<UISprite>().spriteName="--20%";

		}
		if (GameIDs.Instance.Pointincrese) {
			buttons[3].gameObject.collider.enabled=false;
			buttons[3].gameObject.transform.GetComponent<UISprite>().spriteName="++50";
		}
		if (GameIDs.Instance.addfree) {
			buttons[4].gameObject.collider.enabled=false;
			buttons[4].gameObject.transform.GetComponent<UISprite>().spriteName="freeadsds";
		}
	}

	/// <summary>
	/// Product ids are compared exactly, and an id that matches no branch changes nothing beyond
	/// the log line.
	/// </summary>
	private void UnlockObjects(string transaction)
	{
		Debug.Log("Product Identifier = ******* " + transaction);
		if (transaction.Equals("com.iconic.witch.candy.potion.speed")) {
			GameIDs.Instance.Speeddrese=true;
			DialogScript.Instance.AlertView("SpeedDecrese Purchase Successfull");
			DisableLocks();
			GA.Instance.GAEventStore("SpeedDecresePurchased");
		} else if (transaction.Equals("com.iconic.witch.candy.potion.pointinc")) {
			GameIDs.Instance.Pointincrese=true;
			DialogScript.Instance.AlertView("ScoreIncrese Purchase Successfull");
			DisableLocks();
			GA.Instance.GAEventStore("ScoreIncresePurchased");
		} else if (transaction.Equals("com.iconic.witch.candy.potion.twolife")) {
			// PurchasedTwoLife is a running total. At 2 it becomes 4, and with inStore true and
			// currlife 3, the next line sets currlife to 7.
			GameIDs.Instance.PurchasedTwoLife+=2;
			DialogScript.Instance.AlertView("2Life Purchase Successfull");
			DisableLocks();
			GA.Instance.GAEventStore("2LifePurchased");
			
			if(GameManager.Instance.inStore){
				GameManager.Instance.currlife = GameManager.Instance.currlife + GameIDs.Instance.PurchasedTwoLife;
			}
		} else if (transaction.Equals("com.iconic.witch.candy.potion.onelife")) {
			// Same pattern: a count of 1 becomes 2, and in the store currlife grows by 2, not 1.
			GameIDs.Instance.PurchasedOneLife++;
			DialogScript.Instance.AlertView("1Life Purchase Successfull");
			DisableLocks();
			GA.Instance.GAEventStore("1LifePurchased");
			
			if(GameManager.Instance.inStore){
				GameManager.Instance.currlife = GameManager.Instance.currlife + GameIDs.Instance.PurchasedOneLife;
			}
		} else if (transaction.Equals("com.iconic.witch.candy.potion.addfree")) {
			GameIDs.Instance.addfree=true;
			DialogScript.Instance.AlertView("AdsFree Purchase Successfull");
			DisableLocks();
			GA.Instance.GAEventStore("adsfreePurchased");
			// Unlike the life packs, this extra life is added whether or not inStore is set.
			GameManager.Instance.currlife=GameManager.Instance.currlife+1;
		}
	}

	private void Start()
	{
		DisableLocks();
	}

	/// <summary>
	/// Subscribing here and removing the same handlers in OnDisable keeps the static events from
	/// calling into a disabled or destroyed listener.
	/// </summary>
	private void OnEnable()
	{
		// Listen to all impotant events
		IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent += purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent += purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent += transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent += transactionRestoreFailedEvent;
	}

	
	private void OnDisable()
	{
		// Remove all event handlers
		IABAndroidManager.billingSupportedEvent -= billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent -= purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent -= purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent -= purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent -= purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent -= transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent -= transactionRestoreFailedEvent;
	}
	
	private void billingSupportedEvent(bool isSupported)
	{
		Debug.Log("billingSupportedEvent: " + isSupported);
	}
	
	
	private void purchaseSignatureVerifiedEvent(string signedData, string signature)
	{
		Debug.Log("purchaseSignatureVerifiedEvent. signedData: " + signedData + ", signature: " + signature);
	}
	
	private void purchaseSucceededEvent(string productId)
	{
		Debug.Log("purchaseSucceededEvent: " + productId);
		UnlockObjects(productId);
	}
	
	private void purchaseCancelledEvent(string productId)
	{
		Debug.Log("purchaseCancelledEvent: " + productId);
	}
	
	
	private void purchaseRefundedEvent(string productId)
	{
		// Only logs, so the flags set by UnlockObjects stay as they are.
		Debug.Log("purchaseRefundedEvent: " + productId);
	}
	
	private void purchaseFailedEvent(string productId)
	{
		Debug.Log("purchaseFailedEvent: " + productId);
	}
	
	private void transactionsRestoredEvent()
	{
		Debug.Log("transactionsRestoredEvent");
		// Shows the alert only; restored products are not passed to UnlockObjects here.
		DialogScript.Instance.AlertView("Restore Purchase Successfull");
	}
	
	private void transactionRestoreFailedEvent(string error)
	{
		Debug.Log("transactionRestoreFailedEvent: " + error);
	}
}
