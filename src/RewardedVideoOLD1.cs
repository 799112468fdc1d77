/*
 * Manages a rewarded video ad alongside two buttons, x2button and x2button2, of which one is
 * active at a time. Each frame, Update shows x2button2 while there is no network or no loaded ad,
 * sending a load request in the latter case, and shows x2button once an ad has loaded and none has
 * been shown. ShowVideoAd plays the loaded ad and schedules Reward.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class RewardedVideoOLD1 : MonoBehaviour //OLD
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
    /// Becomes 1 after the first shown ad and is never reset in this class, which keeps x2button
    /// hidden from then on.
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
            // Reward runs by name 0.5 seconds of game time later through Invoke, independent of
            // any ad callback.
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
