/*
 * Sets the AppLovin SDK key on Awake, then initializes the SDK and preloads an interstitial on
 * Start, showing it on request unless the player bought the ad-free option.
 */
using UnityEngine;

public class ApplovinAd : MonoBehaviour {
	public static ApplovinAd instance;
	void Awake()
	{
		AppLovin.SetSdkKey(GameIDs.APPLOVIN_APP_ID_ANDROID);
	}
	void Start () {
		// Assigned in Start rather than Awake, so another script's Awake still finds instance
		// unset.
		instance = this;
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
	}


	public void applovinShowInterstitial()
	{
		Debug.Log("Applovin Interstitial Script");
		if (!GameIDs.Instance.addfree)
		{
			AppLovin.ShowInterstitial();
		}
		
	}
}
