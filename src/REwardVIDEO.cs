/*
 * Initializes the Mobile Ads SDK with the serialized app ID on Awake; each ShowVideoAd call then
 * builds a new interstitial for the configured unit and requests an ad, which the ad's own
 * callbacks display and release.
 */
using UnityEngine;
using UnityEngine.UI;

using GoogleMobileAds.Api;


public class REwardVIDEO : MonoBehaviour
{
    private RewardBasedVideoAd MyRewardedVideoAd;

    [SerializeField]
    private string appID = "YOUR_ADMOB_APP_ID";

    [SerializeField]
    private string VideoAdID = "YOUR_INTERSTITIAL_AD_UNIT_ID";

    private void Awake()
    {
        MobileAds.Initialize(appID);
    }

    public void ShowVideoAd()
    {



        RequestRewardedAD();



    }

    private void RequestRewardedAD()
    {
        InterstitialAd interstitial = new InterstitialAd(VideoAdID);
        // Shown once loaded, and released once the user closes it.
        interstitial.OnAdLoaded += (sender, args) => interstitial.Show();
        interstitial.OnAdClosed += (sender, args) => interstitial.Destroy();


        AdRequest request = new AdRequest.Builder().Build();
        // Loading is asynchronous, so Show runs only from the loaded callback and nothing appears
        // if the load fails.
        interstitial.LoadAd(request);


    }
}
