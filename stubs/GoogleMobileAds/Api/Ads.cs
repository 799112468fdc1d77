// Stand-in for the mobile ads SDK's missing classes: requests, the shared rewarded video and the
// interstitial. A load always succeeds here; a rewarded video shown plays to its end, and an
// interstitial shown is closed by the user at once.
using System;

namespace GoogleMobileAds.Api
{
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

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class RewardBasedVideoAd
    {
        internal static RewardBasedVideoAd instance;
        private string loadedAdUnit;

        public event EventHandler<Reward> OnAdRewarded;

        /// <summary>
        /// The one shared instance.
        /// </summary>
        public static RewardBasedVideoAd Instance
        {
            get { return instance ?? (instance = new RewardBasedVideoAd()); }
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loadedAdUnit = adUnitId;
            MobileAds.Client.LoadedAdUnits.Add(adUnitId);
        }

        public bool IsLoaded()
        {
            return loadedAdUnit != null;
        }

        /// <summary>
        /// Plays the loaded ad to its end, which grants the reward; it is then no longer loaded.
        /// </summary>
        public void Show()
        {
            if (IsLoaded())
            {
                loadedAdUnit = null;
                OnAdRewarded?.Invoke(this, new Reward { Type = "Reward", Amount = 1 });
            }
        }
    }

    public class InterstitialAd
    {
        private readonly string adUnitId;
        private bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            MobileAds.Client.LoadedAdUnits.Add(adUnitId);
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Shows the loaded ad, which the user then closes; it is then no longer loaded.
        /// </summary>
        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                MobileAds.Client.ShownAdUnits.Add(adUnitId);
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Releases the ad; there is no native object here to free.
        /// </summary>
        public void Destroy()
        {
            loaded = false;
        }
    }
}
