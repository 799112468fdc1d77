// Stand-in for the mobile ads SDK's missing classes. Ads are a service that cannot be had here, so
// nothing goes over the network: the stand-in client keeps what it is asked and every load succeeds.
using System.Collections.Generic;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static AdsClient Client { get; private set; } = new AdsClient();

        public static void Initialize(string appId)
        {
            ((IMobileAdsClient)Client).Initialize(appId);
        }

        internal static void Reset()
        {
            Client = new AdsClient();
            RewardBasedVideoAd.instance = null;
        }
    }

    /// <summary>
    /// The stand-in's own client: it notes the app id, the settings and each ad unit loaded or shown.
    /// </summary>
    public class AdsClient : IMobileAdsClient
    {
        public string AppId { get; private set; }
        public float Volume { get; private set; } = 1;
        public bool Muted { get; private set; }
        public bool PauseOnBackground { get; private set; }
        public List<string> LoadedAdUnits { get; } = new List<string>();
        public List<string> ShownAdUnits { get; } = new List<string>();

        public void Initialize(string appId)
        {
            AppId = appId;
        }

        public void SetApplicationVolume(float volume)
        {
            Volume = volume;
        }

        public void SetApplicationMuted(bool muted)
        {
            Muted = muted;
        }

        public void SetiOSAppPauseOnBackground(bool pause)
        {
            PauseOnBackground = pause;
        }
    }
}
