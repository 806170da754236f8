// Stand-in for the Google Mobile Ads service (GoogleMobileAds.Api): no ad is served, loads and shows are logged.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdSize
    {
        Banner
    }

    public enum AdPosition
    {
        Bottom
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class BannerView
    {
        private readonly string adUnitId;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("Banner loaded: " + adUnitId);
        }

        public void Destroy()
        {
            Debug.Log("Banner destroyed: " + adUnitId);
        }
    }

    // An ad is loaded after LoadAd with a non-empty ad unit id, and Show uses it up.
    public class InterstitialAd
    {
        private readonly string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            // Loading is instant here and succeeds only for a non-empty id, whereas the Google
            // Mobile Ads library sends the request over the network and IsLoaded turns true only
            // once it returns.
            loaded = !string.IsNullOrEmpty(adUnitId);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Debug.Log("Interstitial shown: " + adUnitId);
            loaded = false;
        }

        public void Destroy()
        {
            Debug.Log("Interstitial destroyed: " + adUnitId);
            loaded = false;
        }
    }

    public class RewardBasedVideoAd
    {
        private string loadedAdUnitId;

        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loadedAdUnitId = adUnitId;
        }

        public bool IsLoaded()
        {
            return !string.IsNullOrEmpty(loadedAdUnitId);
        }

        public void Show()
        {
            Debug.Log("Rewarded video shown: " + loadedAdUnitId);
            loadedAdUnitId = null;
        }
    }
}
