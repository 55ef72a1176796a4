// Stand-in for the Prime31 Android in-app billing plug-in and the store behind it. Nothing is paid
// here: a purchase fails and a restore finds nothing; only a test's own call reports a success.
using System;

public static class IABAndroid
{
	public static void purchaseProduct(string productId)
	{
		Console.WriteLine("Billing: " + productId + " was not paid");
		IABAndroidManager.purchaseFailed(productId);
	}

	public static void restoreTransactions()
	{
		Console.WriteLine("Billing: no paid purchase to restore");
		IABAndroidManager.transactionsRestored();
	}
}

public static class IABAndroidManager
{
	public static event Action<bool> billingSupportedEvent;
	public static event Action<string, string> purchaseSignatureVerifiedEvent;
	public static event Action<string> purchaseSucceededEvent, purchaseCancelledEvent, purchaseRefundedEvent, purchaseFailedEvent, transactionRestoreFailedEvent;
	public static event Action transactionsRestoredEvent;

	// Raised as the billing service reports them.
	public static void purchaseSucceeded(string productId) => purchaseSucceededEvent?.Invoke(productId);
	public static void purchaseFailed(string productId) => purchaseFailedEvent?.Invoke(productId);
	public static void transactionsRestored() => transactionsRestoredEvent?.Invoke();
}
