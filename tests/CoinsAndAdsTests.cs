/*
 * Checks how run coins reach the saved "Coins" total and the on-screen texts. Kills pay through
 * Enemy1 and PvECoinsGiver, distance pays through DistanceCalculator1, and PvEx2, RewardedVideo
 * and the older x2 scripts double the payout. Each test seeds PlayerPrefs, builds objects through
 * the SceneTest helpers, then advances frames with Host.Step before asserting. The rewarded-video
 * tests reuse the distance setup, so their baseline is the 4 coins a 20-unit distance pays.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Coins from kills and distance, and the ads.
    /// </summary>
    public class CoinsAndAdsTests : SceneTest
    {
        /// <summary>
        /// Texts handed to PvECoinsGiver by AddCoinsGiver; tests read them after a kill to see the
        /// run's kill coins.
        /// </summary>
        private Text coins1, coins2, coins3;

        /// <summary>
        /// Creates the kill-coin receiver on an object named "Admod" with three fresh texts; the
        /// fields are named by string, so a renamed field in PvECoinsGiver would break every kill
        /// test.
        /// </summary>
        private PvECoinsGiver AddCoinsGiver()
        {
            coins1 = NewText();
            coins2 = NewText();
            coins3 = NewText();
            return Add<PvECoinsGiver>("Admod", ("Coins", coins1), ("Coins2", coins2), ("Coins3", coins3));
        }

        /// <summary>
        /// Builds a 20-health Enemy1 worth givecoins whose target sits 500 units away, so it has
        /// nothing in range to chase.
        /// </summary>
        private static Enemy1 AddEnemy(float givecoins)
        {
            Transform far = new GameObject("Player").transform;
            far.position = new Vector3(500, 0);
            return Add<Enemy1>("Enemy", ("target", far), ("healthBar1", new GameObject("Bar")), ("healthFill", NewSlider()),
                ("maxhealth", 20f), ("currenthealth", 20f), ("givecoins", givecoins));
        }

        /// <summary>
        /// Start stays at the origin and the player sits at (12, 16), a 3-4-5 triangle scaled by
        /// four, so the measured distance is exactly 20.
        /// </summary>
        private DistanceCalculator1 AddDistance(Text distance, Text coins)
        {
            Transform start = new GameObject("Start").transform;
            Transform player = new GameObject("Grasshopper").transform;
            player.position = new Vector3(12, 16);
            return Add<DistanceCalculator1>("Admod", ("distanceText", distance), ("coinsText", coins), ("start", start), ("player", player));
        }

        [Fact]
        public void KilledEnemyPaysItsCoinsAndX2DoublesThem()
        {
            // Seeding 100 shows that kills add to the saved total rather than replace it.
            PlayerPrefs.SetFloat("Coins", 100);
            AddCoinsGiver();
            Enemy1 enemy = AddEnemy(8);
            Host.Step(0.02f);

            // Exactly its 20 health, so the enemy reaches zero; the step after it runs before the
            // payout is asserted.
            enemy.ChangeHealth(-20);
            Host.Step(0.02f);

            Assert.False(enemy.gameObject.activeSelf);
            // Coins and Coins3 both show the 8 earned this run, while the save goes from 100 to
            // 100 + 8 = 108.
            Assert.Equal("8", coins1.text);
            Assert.Equal("8", coins3.text);
            Assert.Equal(108, PlayerPrefs.GetFloat("Coins"));

            Text x2a = NewText(), x2b = NewText(), x2c = NewText();
            GameObject oldscript = new GameObject("Old");
            // PvEx2 doubles the run's kill coins: its texts show 2 × 8 = 16 and the save gains
            // another 8, reaching 116; it also hides the object passed as oldscript.
            Add<PvEx2>("x2", ("Coins", x2a), ("Coins2", x2b), ("Coins3", x2c), ("oldscript", oldscript));
            Host.Step(0.02f);

            Assert.Equal("16", x2a.text);
            Assert.Equal("16", x2c.text);
            Assert.Equal(116, PlayerPrefs.GetFloat("Coins"));
            Assert.False(oldscript.activeSelf);
        }

        [Fact]
        public void KillCoinsAddUpOnTheStartTotalAndOnlyAtZero()
        {
            PlayerPrefs.SetFloat("Coins", 100);
            AddCoinsGiver();
            Enemy1 first = AddEnemy(5), second = AddEnemy(3), hurt = AddEnemy(50);
            Host.Step(0.02f);

            // The two kills pay 5 + 3 = 8; the third enemy is left at 1 health, so its 50 coins
            // must not be paid.
            first.ChangeHealth(-20);
            second.ChangeHealth(-20);
            hurt.ChangeHealth(-19);
            Host.Step(0.02f);

            Assert.Equal("8", coins1.text);
            Assert.Equal(108, PlayerPrefs.GetFloat("Coins"));
            // Still active at 1 health, and the save stays at 100 + 8.
            Assert.True(hurt.gameObject.activeSelf);
        }

        [Fact]
        public void DistancePaysItsSquareOverAHundred()
        {
            PlayerPrefs.SetFloat("Coins", 100);
            Text distance = NewText(), coins = NewText();
            AddDistance(distance, coins);

            // One frame is enough: √(12² + 16²) = 20 is shown and saved as "Score", and 20² / 100
            // = 4 coins are shown and added, 100 + 4 = 104.
            Host.Step(0.02f);

            Assert.Equal("20", distance.text);
            Assert.Equal("4", coins.text);
            Assert.Equal(104, PlayerPrefs.GetFloat("Coins"));
            Assert.Equal(20, PlayerPrefs.GetFloat("Score"));
        }

        /// <summary>
        /// Adds a RewardedVideo beside the distance payer on the same "Admod" object, which
        /// GameObject.Find locates; coinsBar and x2button2 start hidden so the tests can see the
        /// reward reveal them.
        /// </summary>
        private RewardedVideo AddRewardedVideo(out Text coins, out GameObject x2button, out GameObject x2button2, out GameObject coinsBar, out GameObject oldcoinsBar)
        {
            AddDistance(NewText(), NewText());
            RewardedVideo video = GameObject.Find("Admod").AddComponent<RewardedVideo>();
            video.Coins = coins = NewText();
            video.x2button = x2button = new GameObject("x2");
            video.x2button2 = x2button2 = new GameObject("x2done");
            video.coinsBar = coinsBar = new GameObject("CoinsBar");
            video.oldcoinsBar = oldcoinsBar = new GameObject("OldCoinsBar");
            coinsBar.SetActive(false);
            x2button2.SetActive(false);
            return video;
        }

        [Fact]
        public void RewardedVideoDoublesTheDistanceCoins()
        {
            PlayerPrefs.SetFloat("Coins", 100);
            RewardedVideo video = AddRewardedVideo(out Text coins, out GameObject x2button, out GameObject x2button2, out GameObject coinsBar, out GameObject oldcoinsBar);
            Host.Step(0.02f);
            // Game over hides the player; the x2 button is clicked on the game-over screen.
            GameObject.Find("Grasshopper").SetActive(false);
            Host.Step(0.02f);

            // Request comes before Show; a later test shows that Show alone changes nothing. Both
            // steps after Show run before the reward is asserted.
            Host.Click(NewButton(), video.Request);
            Host.Click(NewButton(), video.Show);
            Host.Step(0.02f);
            Host.Step(0.02f);

            // The distance paid 4, so the doubled text shows 8 and the save gets another 4: 100 +
            // 4 + 4 = 108. The new coins bar replaces the old one, and the x2 button gives way to
            // its done state.
            Assert.Equal("8", coins.text);
            Assert.True(coinsBar.activeSelf);
            Assert.False(oldcoinsBar.activeSelf);
            Assert.False(x2button.activeSelf);
            Assert.True(x2button2.activeSelf);
            Assert.Equal(108, PlayerPrefs.GetFloat("Coins"));
        }

        [Fact]
        public void RewardedVideoOfAReloadedSceneNoLongerTakesTheReward()
        {
            // Sets up one scene's video, then loads "Game" and builds another; only the new
            // instance may react to the reward.
            AddRewardedVideo(out Text oldCoins, out _, out _, out _, out _);
            Host.Step(0.02f);
            SceneManager.LoadScene("Game");
            Host.Step(0.02f);
            RewardedVideo video = AddRewardedVideo(out Text coins, out _, out _, out _, out _);
            Host.Step(0.02f);

            Host.Click(NewButton(), video.Request);
            Host.Click(NewButton(), video.Show);

            // The first scene's text is never written, while the new one shows the doubled 4, that
            // is 8.
            Assert.Equal("", oldCoins.text);
            Assert.Equal("8", coins.text);
        }

        [Fact]
        public void RewardedVideoWithNoLoadedAdChangesNothing()
        {
            PlayerPrefs.SetFloat("Coins", 100);
            RewardedVideo video = AddRewardedVideo(out Text coins, out GameObject x2button, out _, out GameObject coinsBar, out _);
            Host.Step(0.02f);

            // Show with no Request beforehand: no ad is loaded, so the UI keeps its starting state
            // and the save keeps only the distance's 100 + 4.
            Host.Click(NewButton(), video.Show);

            Assert.Equal("", coins.text);
            Assert.False(coinsBar.activeSelf);
            Assert.True(x2button.activeSelf);
            Assert.Equal(104, PlayerPrefs.GetFloat("Coins"));
        }

        /// <summary>
        /// Runs for both old x2 scripts, which are reached through reflection by field and method
        /// name.
        /// </summary>
        [Theory]
        [InlineData(typeof(RewardedVideoOLD))]
        [InlineData(typeof(RewardedVideoOLD1))]
        public void OldX2ButtonShowsOnlineAndRewardsHalfASecondAfterTheAd(Type script)
        {
            GameObject x2button = new GameObject("x2"), x2button2 = new GameObject("x2done");
            MonoBehaviour video = AddScript(new GameObject("Ads"), script);
            Set(video, "x2button", x2button);
            Set(video, "x2button2", x2button2);

            // Offline hides the x2 button and shows the done button; going online on the next
            // frame swaps them back.
            Application.internetReachability = NetworkReachability.NotReachable;
            Host.Step(0.02f);
            Assert.False(x2button.activeSelf);
            Assert.True(x2button2.activeSelf);

            Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
            Host.Step(0.02f);
            Assert.True(x2button.activeSelf);
            Assert.False(x2button2.activeSelf);

            // Reward is still 0 after 0.3 s and 1 after 0.6 s, so it lands in between; by then an
            // ad is loaded again and the buttons are back in the done state.
            script.GetMethod("ShowVideoAd").Invoke(video, null);
            Host.Step(0.3f);
            Assert.Equal(0, Get<int>(video, "reward"));
            Host.Step(0.3f);

            Assert.Equal(1, Get<int>(video, "reward"));
            Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
            Assert.False(x2button.activeSelf);
            Assert.True(x2button2.activeSelf);
        }

        [Fact]
        public void OldX2ShowsNoAdAndGivesNoRewardOffline()
        {
            // Offline from the start, so ShowVideoAd gives nothing even a full second later.
            Application.internetReachability = NetworkReachability.NotReachable;
            RewardedVideoOLD video = Add<RewardedVideoOLD>("Ads", ("x2button", new GameObject("x2")), ("x2button2", new GameObject("x2done")));
            Host.Step(0.02f);

            video.ShowVideoAd();
            Host.Step(1);

            Assert.Equal(0, video.reward);
        }

        [Fact]
        public void InterstitialInitializesTheAdsAndShowsItsAdUnitOnceLoaded()
        {
            // Adding the component is enough to initialize the ads client with the app id string.
            REwardVIDEO video = Add<REwardVIDEO>("Ads");

            Assert.Equal("YOUR_ADMOB_APP_ID", MobileAds.Client.AppId);

            // One call both loads and shows the interstitial unit, each exactly once.
            video.ShowVideoAd();

            Assert.Equal(new[] { "YOUR_INTERSTITIAL_AD_UNIT_ID" }, MobileAds.Client.LoadedAdUnits);
            Assert.Equal(new[] { "YOUR_INTERSTITIAL_AD_UNIT_ID" }, MobileAds.Client.ShownAdUnits);
        }
    }
}
