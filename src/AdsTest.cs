// The game's ad helper: AdMob and Chartboost interstitials and Chartboost's more-apps page.
public class AdsTest
{
	// Loads an AdMob interstitial so that one is ready to show.
	public static void InitializAds()
	{
		AdmobAd.Instance().LoadInterstitialAd();
	}

	public static void _LoadChartboostGameOver()
	{
		Chartboost.cacheInterstitial(CBLocation.GameOver);
	}

	public static void _ShowAdmobIntertitial()
	{
		AdmobAd.Instance().ShowInterstitialAd();
		AdmobAd.Instance().LoadInterstitialAd();
	}

	public static void _ShowChartboostIntertitial()
	{
		Chartboost.showInterstitial(CBLocation.GameOver);
	}

	public static void MoreApps()
	{
		Chartboost.showMoreApps(CBLocation.Default);
	}
}
