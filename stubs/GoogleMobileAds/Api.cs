// Stand-in for the Google mobile ads plug-in and service (GoogleMobileAds.Api). No ad is fetched:
// a load succeeds at once, and banners and interstitials that show or hide are logged.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) => Engine.Write("AdMob initialised");
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize("banner");
        public static readonly AdSize MediumRectangle = new AdSize("medium rectangle");
        readonly string name;

        AdSize(string name) => this.name = name;
        public override string ToString() => name;
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class BannerView
    {
        readonly string label;
        bool destroyed;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) => label = "AdMob " + adSize;

        public event EventHandler<EventArgs> OnAdLoaded;

        // A loaded banner shows, then its handlers hear of the load.
        public void LoadAd(AdRequest request)
        {
            // Unlike the plug-in, which requests an ad over the network and raises its events
            // later, nothing is fetched here: the load cannot fail, and OnAdLoaded runs before
            // LoadAd returns.
            Show();
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Show() => Set(true);
        public void Hide() => Set(false);

        public void Destroy()
        {
            Set(false);
            destroyed = true;
        }

        void Set(bool visible)
        {
            if (!destroyed)
                Engine.Write(label + (visible ? " shown" : " hidden"));
        }
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            Engine.Write("AdMob interstitial shown");
        }
    }
}
