// Stand-ins for the ad SDKs that AdCaller calls: Google Mobile Ads (AdMob), StartApp, Chartboost,
// Heyzap and Unity Ads. Plain, no network: each ad shown prints one line naming its network and kind.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static AdSize Banner = new AdSize();
	}

	public enum AdPosition { Top }

	public class BannerView
	{
		AdPosition position;
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) => this.position = position;
		public void LoadAd(AdRequest request) { }
		public void Show() => Debug.Log("AdMob banner at the " + position);
	}

	// Loaded by LoadAd, used up by Show.
	public class InterstitialAd
	{
		bool loaded;
		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;

		public void Show()
		{
			if (loaded) Debug.Log("AdMob interstitial");
			loaded = false;
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		internal static bool loaded, splashShown;
		public static void init() { }
		public static void loadAd() => loaded = true;

		public static void showAd()
		{
			if (loaded) Debug.Log("StartApp interstitial");
			loaded = false;
		}

		public static void showSplash()
		{
			if (!splashShown) Debug.Log("StartApp splash");
			splashShown = true;
		}
	}
}

namespace ChartboostSDK
{
	public enum CBLocation { Default, HomeScreen }

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) { }
		public static void showInterstitial(CBLocation location) => Debug.Log("Chartboost interstitial at " + location);
	}
}

namespace UnityEngine.Advertisements
{
	// Ready until its first show; nothing loads it again in one run.
	public static class Advertisement
	{
		internal static bool shown;
		public static bool IsReady() => !shown;

		public static void Show()
		{
			Debug.Log("Unity Ads video");
			shown = true;
		}
	}
}

// Heyzap: a video is available after fetch and used up by a show.
public static class HZVideoAd
{
	internal static bool available;
	public static void fetch(string tag) => available = true;
	public static bool isAvailable(string tag) => available;

	public static void show(string tag)
	{
		if (available) Debug.Log("Heyzap video");
		available = false;
	}
}

public static class HZInterstitialAd
{
	public static void show(string tag) => Debug.Log("Heyzap interstitial");
}
