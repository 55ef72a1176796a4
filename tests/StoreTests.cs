/*
 * Checks store purchases and ads. Purchases are made by tapping store buttons, calling panel
 * methods, or calling IABAndroidManager.purchaseSucceeded directly as a paid result. Each product
 * id is Product plus a suffix. Results are read from GameIDs flags, GameManager lives, button
 * sprites and printed event lines.
 */
using UnityEngine;
using Xunit;

public class StoreTests : SceneTest
{
	/// <summary>
	/// This is the prefix shared by every product id here; tests append speed, onelife or twolife.
	/// </summary>
	const string Product = "com.iconic.witch.candy.potion.";

	[Fact]
	public void UnpaidPurchaseUnlocksNothing()
	{
		// With no success callback, both purchases print a failed event and change no flag, count
		// or button.
		string printed = Run("tap store", "tap speed", "call storepanel PurchaseOneLife");
		Assert.Contains("purchaseFailedEvent: " + Product + "speed", printed);
		Assert.Contains("purchaseFailedEvent: " + Product + "onelife", printed);
		Assert.False(GameIDs.Instance.Speeddrese);
		Assert.Equal(0, GameIDs.Instance.PurchasedOneLife);
		Assert.Equal("speed", Find("speed").GetComponent<UISprite>().spriteName);
		Assert.True(Find("speed").collider.enabled);
	}

	[Fact]
	public void PaidPurchaseUnlocksMarksTheButtonAndSendsItsEvent()
	{
		Run("tap store");
		string printed = Printed(() => IABAndroidManager.purchaseSucceeded(Product + "speed"));
		Assert.True(GameIDs.Instance.Speeddrese);
		// A paid speed purchase sets Speeddrese, swaps the button sprite to --20% and disables the
		// button's collider.
		Assert.Equal("--20%", Find("speed").GetComponent<UISprite>().spriteName);
		Assert.False(Find("speed").collider.enabled);
		Assert.Contains("SpeedDecrese Purchase Successfull", printed);
		Assert.Contains("Analytics: Store:SpeedDecresePurchased", printed);
	}

	[Fact]
	public void PaidLivesAddToTheLivesInTheStoreAndToTheNextRound()
	{
		Run("tap store");
		Assert.True(GameManager.Instance.inStore);
		// currlife is 2 right after this purchase, and the next round starts with 7, the usual 5
		// plus those 2.
		IABAndroidManager.purchaseSucceeded(Product + "twolife");
		Assert.Equal(2, GameManager.Instance.currlife);
		Run("tap closestore", "tap play");
		Assert.False(GameManager.Instance.inStore);
		Assert.Equal(7, GameManager.Instance.currlife);
	}

	[Fact]
	public void RestoreShowsItsAlert()
	{
		Assert.Contains("Restore Purchase Successfull", Run("tap store", "call storepanel RestorePurchases"));
	}

	[Fact]
	public void AdsShowUntilAdFreeIsBought()
	{
		// The ad methods are called by the name of the object that DialogAd.instance belongs to.
		string ads = "call " + DialogAd.instance.gameObject.name + " ";
		string[] show = { ads + "applovinShowInterstitial", ads + "ShowDialogAd", ads + "ShowFullScreenAd" };
		string printed = Run(show);
		Assert.Contains("AppLovin: interstitial shown", printed);
		Assert.Contains("RevMob: popup shown", printed);
		Assert.Contains("Analytics: Ads:DialogAdServed", printed);
		Assert.Contains("Chartboost: interstitial shown", printed);
		// With addfree set, none of the three calls prints a shown line.
		GameIDs.Instance.addfree = true;
		Assert.DoesNotContain("shown", Run(show));
	}
}
