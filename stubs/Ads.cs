// Stand-ins for the ad networks' SDKs (AppLovin, RevMob, Chartboost): each prints the ad it is
// asked to load or show; RevMob reports a shown popup to its listener object.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AppLovin
{
	public static void SetSdkKey(string key) => Console.WriteLine("AppLovin: SDK key " + key);
	public static void InitializeSdk() => Console.WriteLine("AppLovin: initialized");
	public static void PreloadInterstitial() => Console.WriteLine("AppLovin: interstitial loading");
	public static void ShowInterstitial() => Console.WriteLine("AppLovin: interstitial shown");
}

public interface IRevMobListener
{
	void AdDidReceive(string revMobAdType);
	void AdDidFail(string revMobAdType);
	void AdDisplayed(string revMobAdType);
	void UserClickedInTheAd(string revMobAdType);
	void UserClosedTheAd(string revMobAdType);
}

public class RevMob
{
	public readonly string listenerObjectName;

	RevMob(string listenerObjectName) { this.listenerObjectName = listenerObjectName; }

	public static RevMob Start(Dictionary<string, string> appIds, string listenerObjectName)
	{
		Console.WriteLine("RevMob: started with app id " + appIds["Android"]);
		return new RevMob(listenerObjectName);
	}

	public void ShowPopup()
	{
		Console.WriteLine("RevMob: popup shown");
		// Only AdDisplayed ever reaches the listener here, at once inside ShowPopup; the SDK's
		// received, failed, clicked and closed callbacks never come.
		GameObject.Find(listenerObjectName)?.SendMessage("AdDisplayed", "popup");
	}
}

public static class Chartboost
{
	public static void init(string appId, string appSignature) => Console.WriteLine("Chartboost: started with app id " + appId);
	public static void cacheInterstitial(string location) => Console.WriteLine("Chartboost: interstitial cached for " + location);
	public static void showInterstitial(string location) => Console.WriteLine("Chartboost: interstitial shown for " + location);
}
