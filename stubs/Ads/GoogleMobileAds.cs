// Stand-in for the Google Mobile Ads plug-in's rewarded video API (GoogleMobileAds.Api). No ad
// network is reached: LoadAd makes an ad ready and raises OnAdLoaded; Show plays the ready ad at
// once, raising OnAdRewarded and then OnAdClosed, and the ad is then no longer ready.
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

    public class Reward : EventArgs { }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; private set; } = new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        bool ready;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            ready = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => ready;

        public void Show()
        {
            if (!ready) return;
            ready = false;
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A new program run starts with a new plug-in: no ad loaded, no handlers.</summary>
        internal static void Reset() => Instance = new RewardBasedVideoAd();
    }
}
