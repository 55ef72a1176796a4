/*
 * Drives the ChartBoostCustom singleton: initializes and caches on Awake, caches again on Start,
 * and shows an interstitial on request unless ad-free.
 */
using UnityEngine;

public class FullScreenAd : MonoBehaviour
{

	ChartBoostCustom instance;
	public static FullScreenAd fullScreenAdInstance;
	void Awake ()
	{
		fullScreenAdInstance = this;
		instance = ChartBoostCustom.Instance;
		instance.Init ();
		instance.CacheUpdate ();
	}
	void Start ()
	{
		instance.CacheUpdate ();
	}

	public void ShowFullScreenAd ()
	{
		if (!GameIDs.Instance.addfree) {
			instance.ShowInterstitial ();
		}
	}

}
