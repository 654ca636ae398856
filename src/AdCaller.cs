/*
 * Drives ads from several SDKs (AdMob, StartApp, Chartboost, Heyzap, Unity Ads). Start initializes
 * and preloads each network, shows a top AdMob banner in the first scene, and requests one AdMob
 * interstitial. Other scripts ask for ads by setting PlayerPrefs integer flags to 1; Update polls
 * those flags every frame, shows an ad, then resets each flag to 0 so a request fires once. Public
 * methods show ads directly, mostly falling back to another network when the preferred one isn't
 * ready.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;


public class AdCaller : MonoBehaviour
{
    InterstitialAd interstitial;
    public bool banner_InGame = false;
    void Start()
    {
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
        HZVideoAd.fetch("default");

        // The banner is created only when scene index 0 is loaded and this component hasn't
        // already shown one.
        if (Application.loadedLevel == 0 && !banner_InGame)
        {
            BannerView bannerView = new BannerView("ca-app-pub-0000000000000000/BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Top);
            AdRequest request = new AdRequest.Builder().Build();
            bannerView.LoadAd(request);
            bannerView.Show();
            banner_InGame = true;
        }
        RequestInterstitial();
    }

    /// <summary>
    /// Loading is asynchronous, so IsLoaded stays false until the request completes, and until then
    /// the flag handlers show no AdMob ad.
    /// </summary>
    void RequestInterstitial()
    {
        interstitial = new InterstitialAd("ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID");
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    void Update()
    {
        // The flag is cleared even when nothing was loaded, so that request is dropped rather than
        // retried.
        if (PlayerPrefs.GetInt("Pause") == 1)
        {
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }
            Debug.Log("unity ad is showing +++++");
            PlayerPrefs.SetInt("Pause", 0);
        }
        // Game over prefers the AdMob interstitial and falls back to StartApp.
        if (PlayerPrefs.GetInt("GameOverAd") == 1)
        {
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
                Debug.Log("admob ad is showing +++++");
            }
            else
            {
                ShowStarapp_interstitial();
                Debug.Log("startapp ad is showing +++++");
            }

            PlayerPrefs.SetInt("GameOverAd", 0);

        }
        if (PlayerPrefs.GetInt("ShowAd") == 1)
        {
            Debug.Log("pta ni kon sa ad is showing +++++");

            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }
            PlayerPrefs.SetInt("ShowAd", 0);
        }
        if (PlayerPrefs.GetInt("startappsad") == 1)
        {


            ShowStarapp_interstitial();

            PlayerPrefs.SetInt("startappsad", 0);

        }
    }

    /// <summary>
    /// Sets the Pause flag after 0.4 seconds so the next Update shows the interstitial.
    /// </summary>
    IEnumerator ShowUnityads()
    {
        yield return new WaitForSeconds(0.4f);
        PlayerPrefs.SetInt("Pause", 1);
    }
    /// <summary>
    /// The Chartboost call is outside the if, so one call can show both a Heyzap video and a
    /// Chartboost interstitial.
    /// </summary>
    public void HeyzapVdo()
    {
        if (HZVideoAd.isAvailable("default"))
        {
            HZVideoAd.show("default");
        }
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.HomeScreen);
    }
    public void HeyzapInt()
    {
        HZInterstitialAd.show("default");
    }
    /// <summary>
    /// Showing is deferred to Update through the ShowAd flag; Heyzap is used only when AdMob isn't
    /// loaded.
    /// </summary>
    public void AdmobInt()
    {

        if (interstitial.IsLoaded())
        {

            PlayerPrefs.SetInt("ShowAd", 1);

        }
        else
        {

            HZInterstitialAd.show("default");
        }
    }
    public void ChartboostAd()
    {
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
    }

    /// <summary>
    /// If neither Unity Ads nor a Heyzap video is ready, nothing is shown.
    /// </summary>
    public void UintyAd()
    {
        if (UnityEngine.Advertisements.Advertisement.IsReady())
        {
            UnityEngine.Advertisements.Advertisement.Show();
        }
        else
        {
            if (HZVideoAd.isAvailable("default"))
            {
                HZVideoAd.show("default");
            }
        }
    }
	
	/// <summary>
	/// Preloads the next StartApp ad right after showing, so a later call has one ready.
	/// </summary>
	public void ShowStarapp_interstitial()
    {
    StartApp.StartAppWrapper.showAd();
    StartApp.StartAppWrapper.loadAd();
    }
	
	/// <summary>
	/// OnGUI can run several times per frame, and each run repeats this call.
	/// </summary>
	void OnGUI()
    {
        StartApp.StartAppWrapper.showSplash();
    }
}
