/*
 * Drives a rewarded video ad and two buttons, x2button and x2button2, showing one at a time.
 * Update shows x2button2 when the network is unreachable or no ad is loaded, requesting one in
 * that case, and shows x2button once an ad is loaded and none has been shown yet. ShowVideoAd
 * plays a loaded ad and schedules Reward.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class RewardedVideoOLD : MonoBehaviour //OLD
{
    public DistanceCalculator1 dist;
    [SerializeField]
    private Transform start;

    public GameObject x2button;
    public GameObject x2button2;
    public float coins;
    public float distance;
    public Text Coins;

    public GameObject coinsBar;
    public GameObject oldcoinsBar;

    /// <summary>
    /// Set to 1 by the first ShowVideoAd and never cleared here, so Update stops showing x2button
    /// after that.
    /// </summary>
    private int watched;
    public int reward;

    private RewardBasedVideoAd MyRewardedVideoAd;

    private string appID = "YOUR_ADMOB_APP_ID";

    private string VideoAdID = "YOUR_REWARDED_AD_UNIT_ID";

    private void Awake()
    {
        MobileAds.Initialize(appID);
    }

    private void Start()
    {
        MyRewardedVideoAd = RewardBasedVideoAd.Instance;
    }

    private void Update()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {


            x2button.SetActive(false);
            x2button2.SetActive(true);

        }
        else
        {
            if (!MyRewardedVideoAd.IsLoaded())
            {

                AdRequest request = new AdRequest.Builder().Build();
                MyRewardedVideoAd.LoadAd(request, VideoAdID);
                x2button.SetActive(false);
                x2button2.SetActive(true);
            }
            if (MyRewardedVideoAd.IsLoaded() && watched == 0)
            {

                x2button.SetActive(true);
                x2button2.SetActive(false);
            }
        }
    }

    public void LoadVideoAd()
    {
        AdRequest request = new AdRequest.Builder().Build();
        MyRewardedVideoAd.LoadAd(request, VideoAdID);
    }

    public void ShowVideoAd()
    {
        if (MyRewardedVideoAd.IsLoaded())
        {
            MyRewardedVideoAd.Show();
            watched = 1;
            // Invoke calls Reward by name after 0.5 seconds of game time; the call is not tied to
            // any ad event.
            Invoke("Reward", 0.5f);

        }
    }

    private void Reward()
    {
        reward += 1;
        x2button.SetActive(false);
        x2button2.SetActive(true);
    }
}
