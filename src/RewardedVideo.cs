using UnityEngine;
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;

/// <summary>
/// Doubles the run's coins after a rewarded video, using the shared RewardBasedVideoAd instance.
/// </summary>
public class RewardedVideo : MonoBehaviour
{
    public GameObject x2button;
    public GameObject x2button2;

    private float coins;
    private float counter;

    public Text Coins;

    public GameObject coinsBar;
    public GameObject oldcoinsBar;

    private RewardBasedVideoAd rewardBasedVideoAd;


    // Use this for initialization
    public void Start()
    {
        // Saved total at run start, so the reward is saved on top of what was saved before the run.
        counter = PlayerPrefs.GetFloat("Coins", coins);
        rewardBasedVideoAd = RewardBasedVideoAd.Instance;

        rewardBasedVideoAd.OnAdRewarded += HandleRewardBasedVideoRewarded;
    }

    // The instance is shared across scenes, so the handler leaves with this object.
    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdRewarded -= HandleRewardBasedVideoRewarded;
    }

    public void Request()
    {
        LoadRewardBasedAd();
    }

    public void Show()
    {
        ShowRewardBasedAd();
    }

    private void ShowRewardBasedAd()
    {
        // If no ad has loaded, nothing is shown, so Request has to complete a load first.
        if (rewardBasedVideoAd.IsLoaded())
        {
            rewardBasedVideoAd.Show();
        }
    }

    private void LoadRewardBasedAd()
    {
        string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideoAd.LoadAd(request, adUnitId);
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        print("User rewarded with: " + amount.ToString() + " " + type);

        // Needs an active object named "Admod" carrying DistanceCalculator1, otherwise this line
        // throws.
        float distance = GameObject.Find("Admod").GetComponent<DistanceCalculator1>().distance;
        // Coins are distance squared over 100, times two: a distance of 50 gives 2500 / 100 * 2 =
        // 50.
        float coins = distance * distance / 100 * 2;
        oldcoinsBar.SetActive(false);
        coinsBar.SetActive(true);
        Coins.text = coins.ToString("F0");
        coins = coins + counter;
        
        PlayerPrefs.SetFloat("Coins", coins);
        // Swaps the doubling button for x2button2 once the reward has been granted.
        x2button.SetActive(false);
        x2button2.SetActive(true);
    }
}
