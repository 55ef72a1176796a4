/*
 * Forwards in-app purchase requests for four fixed product IDs to Store.Instance.RequestPackage,
 * and asks the Android billing plugin to restore earlier transactions. Each method is meant to be
 * wired to a UI event.
 */
using UnityEngine;

public class BuyItems : MonoBehaviour
{
		public BuyItems ()
		{

		}

		public void PurchaseOneLife ()
		{
				Store.Instance.RequestPackage ("com.iconic.witch.candy.potion.onelife");
		}

		public void PurchaseTwoLife ()
		{
				Store.Instance.RequestPackage ("com.iconic.witch.candy.potion.twolife");
		}

		public void PurchasePointIncrese ()
		{
				Store.Instance.RequestPackage ("com.iconic.witch.candy.potion.pointinc");
		}

		public void PurchaseSpeedDrecrese ()
		{
				Store.Instance.RequestPackage ("com.iconic.witch.candy.potion.speed");
		}
	
		/// <summary>
		/// Restore calls IABAndroid directly and does not go through Store.
		/// </summary>
		public void RestorePurchases ()
	{
		IABAndroid.restoreTransactions();    
	}
}
