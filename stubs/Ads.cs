// Stand-in for the Google Mobile Ads SDK, written for this project from what its scripts call.
// It is not that SDK and holds none of its code: no network, ads "load" at once and "show" by
// raising their events and logging one line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public sealed class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Top, Bottom }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class Reward : EventArgs
    {
        public double Amount { get; set; }
    }

    public class BannerView
    {
        bool loaded, destroyed;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

        public void LoadAd(AdRequest request)
        {
            if (destroyed) return;
            loaded = true;
            // OnAdLoaded fires inside the LoadAd call here, with no request sent, whereas the real
            // SDK raises it later, once a network load has finished.
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
            // A banner shows itself once it has loaded.
            Debug.Log("Ad shown: banner");
        }

        public void Show()
        {
            if (!loaded || destroyed) return;
            Debug.Log("Ad shown: banner");
        }

        public void Hide() { }

        public void Destroy()
        {
            if (loaded) Debug.Log("Ad removed: banner");
            destroyed = true;
            loaded = false;
        }
    }

    public class InterstitialAd
    {
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() { return loaded; }

        public void Destroy() { loaded = false; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Debug.Log("Ad shown: interstitial");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            // Opening and closed both fire within Show here, whereas the real interstitial raises
            // OnAdClosed only when the user dismisses the ad.
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RewardBasedVideoAd
    {
        static RewardBasedVideoAd instance;
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        RewardBasedVideoAd() { }

        // One shared object.
        public static RewardBasedVideoAd Instance { get { return instance ?? (instance = new RewardBasedVideoAd()); } }

        internal static void ResetInstance() { instance = null; }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() { return loaded; }

        // Watched to the end: opening, the reward, then closed.
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Debug.Log("Ad shown: rewarded video");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            // The reward amount is fixed at 50 here, whereas the real SDK reports the amount
            // configured for the ad unit.
            OnAdRewarded?.Invoke(this, new Reward { Amount = 50 });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
