using System;

namespace GoogleMobileAds.Common
{
    // Provides an interface to load ad assets.
    public interface IAdLoaderClient
    {
        // Occurs when a received ad fails to load.
        event EventHandler<Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a Custom Native template ad is loaded.
        event EventHandler<Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Loads the ad assets into the current objects.
        void LoadAd(Api.AdRequest request);
    }
}
