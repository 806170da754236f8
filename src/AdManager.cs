/*
 * Loads and shows banner, interstitial and rewarded video ads through Google Mobile Ads, with
 * Unity Ads as a fallback for rewarded video. Start sets the static Instanse, keeps the object
 * across scene loads, initialises Unity Ads and requests all three AdMob formats, so the show
 * methods depend on Start having run. Each AdMob show first checks
 * TemplateHelpers.GetRemoveAdsValue(), and a value of 1 suppresses the ad. After an AdMob ad is
 * shown, a coroutine waits half a second and requests a fresh one. A finished Unity Ads video adds
 * coins to the COINS player preference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour
{
    [SerializeField]
    private string m_bannerid;
    [SerializeField]
    private string m_interstialid;
    [SerializeField]
    private string m_rewardedid;
    /// <summary>
    /// Set in Start, so it is null until this component's Start runs, and a later AdManager's Start
    /// would overwrite it.
    /// </summary>
    public static AdManager Instanse{ get; set; }
    private BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;
    string gameId = "YOUR_UNITY_ADS_GAME_ID";

    private void Start()
    {
        Instanse = this;
        DontDestroyOnLoad(gameObject);
        // Unity Ads is initialised only on supported platforms, and the second argument turns on
        // test mode.
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize(gameId, true);
        }
        RequestBanner();
        RequestInterstitial();
        RequestRewardBasedVideo();
    }
    private void RequestRewardBasedVideo()
    {
        // Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        string adUnitId = m_rewardedid;
        AdRequest request = new AdRequest.Builder().Build();
        this.rewardBasedVideo.LoadAd(request, adUnitId);
    }
    private void RequestBanner()
    {
        string adUnitId = m_bannerid;

        // Create a 320x50 banner at the bottom of the screen.
        this.bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // The view is created before this check, so HideBanner has an object to destroy even when
        // ads are removed.
        if(TemplateHelpers.GetRemoveAdsValue() == 1)
        {
            Debug.Log("Ads Not Showing");
            return;
        }
        else
        {
            Debug.Log(" Showing");
            this.bannerView.LoadAd(request);
        }        
    }
    public void HideBanner()
    {
        this.bannerView.Destroy();
    }
    private void RequestInterstitial()
    {
        string adUnitId = m_interstialid;
        // On the first call the field is still null; on later calls the previous interstitial is
        // destroyed before being replaced.
        if (this.interstitial != null)
        {
            this.interstitial.Destroy();
        }
        this.interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);

    }
    public void ShowInterstitial()
    {
        // If no interstitial has loaded, nothing is shown and there is no fallback.
        if (this.interstitial.IsLoaded())
        {
            if (TemplateHelpers.GetRemoveAdsValue() == 1)
            {
                Debug.Log("Ads Not Showing");
                return;
            }

            Debug.Log("Showing");
            this.interstitial.Show();
            // A replacement interstitial is requested half a second after Show.
            StartCoroutine(LoadAgainInterstitialAd());
        }
    }
    public void ShowAdmobRewardedAd()
    {
        if (this.rewardBasedVideo.IsLoaded())
        {
            if (TemplateHelpers.GetRemoveAdsValue() == 1)
            {
                Debug.Log(" Video Ads Not Showing");
                return;
            }

            Debug.Log(" Video Ad Showing");
            this.rewardBasedVideo.Show();
            StartCoroutine(LoadAgainRewardedAd());
        }
        else
        {
             // This fallback runs when no AdMob rewarded video is loaded, and it does not check
             // the remove-ads value.
             ShowRewardedUnityVideo(); 
        }
    }
    IEnumerator LoadAgainInterstitialAd()
    {
        yield return new WaitForSeconds(0.5f);
        RequestInterstitial();

    }
    IEnumerator LoadAgainRewardedAd()
    {
        yield return new WaitForSeconds(0.5f);
        RequestRewardBasedVideo();

    }
    public void ShowRewardedUnityVideo()
    {
        ShowOptions options = new  ShowOptions();
        options.resultCallback = HandleShowResult;
        // The outcome arrives in HandleShowResult, which is the only place coins are awarded.
        Advertisement.Show("rewardedVideo", options);

    }
    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            Debug.Log("Video completed - Offer a reward to the player");

            // Reward with a random int value from 50 - 500
            int coins = 0;

            if (PlayerPrefs.HasKey("COINS"))
                coins = PlayerPrefs.GetInt("COINS");

            // Random.Range with int arguments excludes the maximum, so 100 stored coins become a
            // value from 150 to 599.
            coins += UnityEngine.Random.Range(50, 500);
            PlayerPrefs.SetInt("COINS", coins);
        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");
        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }
}
