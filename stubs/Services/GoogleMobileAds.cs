// Stand-in for the rest of the mobile ads SDK (GoogleMobileAds.Api; src/ holds some of its files):
// no network; a banner or interstitial loads only while the device is online, and every show,
// hide and destroy is logged.
using System;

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
        public static readonly AdSize Banner = new AdSize();
        public static readonly AdSize MediumRectangle = new AdSize();
    }

    public class CustomNativeEventArgs : EventArgs { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public static class MobileAds
    {
        public static string appId;

        public static void Initialize(string appId)
        {
            MobileAds.appId = appId;
            UnityEngine.Debug.Log("MobileAds initialised " + appId);
        }

        internal static void Reset() { appId = null; }
    }

    public class BannerView
    {
        readonly string adUnitId;
        public event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// The size and position are ignored here, while the SDK uses them to size and place the
        /// banner.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            UnityEngine.Debug.Log("Banner load " + adUnitId);
            // Offline, this stub raises no event, whereas the SDK reports the failure through its
            // failed-load event.
            if (Online()) OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Show() { UnityEngine.Debug.Log("Banner show " + adUnitId); }
        public void Hide() { UnityEngine.Debug.Log("Banner hide " + adUnitId); }
        public void Destroy() { UnityEngine.Debug.Log("Banner destroy " + adUnitId); }

        internal static bool Online() =>
            UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable;
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) { loaded = BannerView.Online(); }
        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            UnityEngine.Debug.Log("Ad shown: interstitial " + adUnitId);
        }
    }
}
