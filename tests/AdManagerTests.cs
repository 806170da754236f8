/*
 * Checks AdManager against the stubbed ad services by building it as Unity would. It then reads
 * the results from three places: the console text that the stubs' logging writes, the loaded state
 * of AdManager's private interstitial, and the shared rewarded video singleton. Most tests set the
 * removed-ads value first, since PlayerPrefs keeps it in memory from one test to the next.
 */
using System;
using System.IO;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The tests share PlayerPrefs, the console and the rewarded video singleton.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdManagerTests
{
    private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

    // Does Unity's part: creates AdManager, fills its ids as the inspector does and calls Start.
    private static AdManager StartAdManager(string rewardedId = "rewarded-id")
    {
        AdManager manager = new AdManager();
        typeof(AdManager).GetField("m_bannerid", Hidden).SetValue(manager, "banner-id");
        typeof(AdManager).GetField("m_interstialid", Hidden).SetValue(manager, "interstitial-id");
        typeof(AdManager).GetField("m_rewardedid", Hidden).SetValue(manager, rewardedId);
        // Start comes after the ids are set because it loads the ads with them; the log then shows
        // "Banner loaded: banner-id".
        typeof(AdManager).GetMethod("Start", Hidden).Invoke(manager, null);
        return manager;
    }

    private static bool InterstitialLoaded(AdManager manager)
    {
        // The stub's IsLoaded is true only after a LoadAd with a non-empty id and turns false on
        // Show, so true after a show means a fresh ad was loaded.
        return ((InterstitialAd)typeof(AdManager).GetField("interstitial", Hidden).GetValue(manager)).IsLoaded();
    }

    private static string Log(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        // The stubbed Debug.Log writes to the console, so swapping in a StringWriter captures
        // everything the action logs.
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            // Restored in finally so that a failing action does not leave later tests writing into
            // this writer.
            Console.SetOut(console);
        }
        return log.ToString();
    }

    [Fact]
    public void StartLoadsTheBannerTheInterstitialAndTheRewardedVideo()
    {
        TemplateHelpers.SetRemoveAdsValue(0);
        AdManager manager = null;
        // The manager is created inside the lambda so that the loads Start logs are captured too.
        string log = Log(() => manager = StartAdManager());
        Assert.Same(manager, AdManager.Instanse);
        Assert.Contains("Banner loaded: banner-id", log);
        Assert.True(InterstitialLoaded(manager));
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
    }

    [Fact]
    public void ShowInterstitialShowsItAndLoadsAFreshOne()
    {
        TemplateHelpers.SetRemoveAdsValue(0);
        AdManager manager = StartAdManager();
        Assert.Contains("Interstitial shown: interstitial-id", Log(manager.ShowInterstitial));
        // The stub's Show just cleared the loaded flag, so true here proves ShowInterstitial
        // loaded another ad.
        Assert.True(InterstitialLoaded(manager));
    }

    [Fact]
    public void ShowAdmobRewardedAdShowsItAndLoadsItAgain()
    {
        TemplateHelpers.SetRemoveAdsValue(0);
        AdManager manager = StartAdManager();
        Assert.Contains("Rewarded video shown: rewarded-id", Log(manager.ShowAdmobRewardedAd));
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
    }

    [Fact]
    public void ShowAdmobRewardedAdFallsBackToUnityWhenNoneIsLoaded()
    {
        TemplateHelpers.SetRemoveAdsValue(0);
        // With an empty rewarded id the singleton's IsLoaded is false, which sends
        // ShowAdmobRewardedAd to Unity Ads with placement rewardedVideo.
        AdManager manager = StartAdManager("");
        string log = Log(manager.ShowAdmobRewardedAd);
        Assert.DoesNotContain("Rewarded video shown", log);
        Assert.Contains("Unity Ads shows rewardedVideo", log);
    }

    [Fact]
    public void FinishedUnityVideoAddsFiftyTo499Coins()
    {
        PlayerPrefs.SetInt("COINS", 100);
        StartAdManager().ShowRewardedUnityVideo();
        // Starting from 100 coins, this range means the grant is between 50 and 499 coins.
        Assert.InRange(TemplateHelpers.GetCoins(), 150, 599);
    }

    [Fact]
    public void FailedUnityVideoGrantsNothing()
    {
        PlayerPrefs.SetInt("COINS", 100);
        AdManager manager = StartAdManager();
        // With isSupported false, the stub passes Failed to the result callback; it is set back in
        // finally because the flag is static and shared.
        Advertisement.isSupported = false;
        try
        {
            Assert.Contains("Video failed to show", Log(manager.ShowRewardedUnityVideo));
        }
        finally
        {
            Advertisement.isSupported = true;
        }
        Assert.Equal(100, TemplateHelpers.GetCoins());
    }

    [Fact]
    public void HideBannerDestroysIt()
    {
        Assert.Contains("Banner destroyed: banner-id", Log(StartAdManager().HideBanner));
    }

    [Fact]
    public void RemovedAdsStopTheBannerTheInterstitialAndTheAdmobVideo()
    {
        TemplateHelpers.SetRemoveAdsValue(1);
        AdManager manager = null;
        string log = Log(() =>
        {
            manager = StartAdManager();
            manager.ShowInterstitial();
            manager.ShowAdmobRewardedAd();
        });
        Assert.Equal(1, TemplateHelpers.GetRemoveAdsValue());
        TemplateHelpers.SetRemoveAdsValue(0);
        Assert.Contains(" Video Ads Not Showing", log);
        Assert.DoesNotContain("Banner loaded", log);
        // "shown" matches both the stub's interstitial and its rewarded video log lines.
        Assert.DoesNotContain("shown", log);
    }
}
