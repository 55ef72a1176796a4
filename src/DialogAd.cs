using UnityEngine;
using System.Collections.Generic;

public class DialogAd : MonoBehaviour ,IRevMobListener {

	//Both IOS & Android App ID
	private static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string>() { 
		{"Android", "YOUR_REVMOB_ANDROID_APP_ID"},
		{"IOS", "YOUR_REVMOB_IOS_APP_ID" },
	};
	public RevMob revmob;

	public static DialogAd instance;
	void Awake ()
	{
		// Kept across scene loads, so the static instance and its RevMob session outlive the scene
		// that created them.
		instance = this;

		revmob = RevMob.Start (REVMOB_APP_IDS, "Witch Candy Potion");

		DontDestroyOnLoad (this);
	}
	void Update () {
		
	}
	public void ShowDialogAd ()
	{
		// An ad-free purchase only suppresses the popup. The session started in Awake still runs.
		if (!GameIDs.Instance.addfree) {
			revmob.ShowPopup ();
		}
	}
	/**
	 * Called when an ad is received.
	 */
	#region IRevMobListener implementation
	public void AdDidReceive (string revMobAdType)
	{
		Debug.Log ("Ad did receive.");
	}

	/**
	 * Called when the ad attempt is failed.
	 */
	public void AdDidFail (string revMobAdType)
	{
		Debug.Log ("Ad did fail.");
	}

	/**
	 * Called right after the ad is presented to the user.
	 */
	public void AdDisplayed (string revMobAdType)
	{
		// The analytics event fires only once an ad is actually shown, not when one is received.
		GA.Instance.GAEventDialogAdServed ();
		Debug.Log ("Ad displayed.");
	}
	
	/**
	 * Called when the user clicks on the ad.
	 */
	public void UserClickedInTheAd (string revMobAdType)
	{
	Debug.Log ("Ad clicked.");
	}
	/**
	 * Called when the user closes the ad.
	 */
	public void UserClosedTheAd (string revMobAdType)
	{
		Debug.Log ("Ad closed.");
	}
	#endregion
}
