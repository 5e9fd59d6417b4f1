// Stand-ins for the AdMob and Chartboost ad SDKs: each call only logs the ad and where it goes.
// The real SDKs read their ids and keys from their own settings.
using UnityEngine;

public class AdmobAd
{
	public enum BannerAdType { TOP_BANNER }
	public enum AdLayout { Center }

	static AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance()
	{
		return instance;
	}

	public void LoadBannerAd(BannerAdType type, AdLayout layout)
	{
		Debug.Log("AdMob: banner loaded, " + type + " " + layout);
	}

	public void ShowBannerAd()
	{
		Debug.Log("AdMob: banner shown");
	}

	public void LoadInterstitialAd()
	{
		Debug.Log("AdMob: interstitial loaded");
	}

	public void ShowInterstitialAd()
	{
		Debug.Log("AdMob: interstitial shown");
	}
}

public static class CBLocation
{
	public const string GameOver = "Game Over", Default = "Default";
}

public static class Chartboost
{
	public static void cacheInterstitial(string location)
	{
		Debug.Log("Chartboost: interstitial cached at " + location);
	}

	public static void showInterstitial(string location)
	{
		Debug.Log("Chartboost: interstitial shown at " + location);
	}

	public static void showMoreApps(string location)
	{
		Debug.Log("Chartboost: more apps shown at " + location);
	}
}
