using GoogleMobileAds;

namespace GoogleMobileAds.Common
{
    // This interface provides an abstraction for Mobile Ads API. The actual
    // implementation of this interface will be provided for each supported
    // platform.
    public interface IMobileAdsClient
    {
        // Initialize the GoogleMobileAds SDK using the supplied app ID.
        void Initialize(string appId);

        void SetApplicationVolume(float volume);
        void SetApplicationMuted(bool muted);

        /// <summary>
        /// Named for iOS, but every platform client must still implement it to satisfy this
        /// interface.
        /// </summary>
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
