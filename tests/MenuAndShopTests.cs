/*
 * Checks the menu and shop screens: scene-changing buttons, the saved coin and score readouts, the
 * full reset, the four upgrade shops and the stats screen. BuildShop wires each shop through field
 * names, and the tests call its public methods by name, so one test covers HPShop, HPregenShop,
 * ResistShop and SpeedShop alike. Upgrades are saved as PlayerPrefs flags, a prefix plus an item
 * number from 1 to 25. The shops write these flags, and the stats screen and the player read them.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The menu, the screens, the four upgrade shops and the stats screen.
    /// </summary>
    public class MenuAndShopTests : SceneTest
    {
        /// <summary>
        /// Each row names a screen script, one of its public methods and the scene that method must
        /// load; the method is invoked by reflection from a button click.
        /// </summary>
        [Theory]
        [InlineData(typeof(Goshop), "Shop", "MainShop")]
        [InlineData(typeof(Goshop), "Play", "Game")]
        [InlineData(typeof(GoSpeedShop), "GoSpeed", "Speed")]
        [InlineData(typeof(GoSpeedShop), "GoHP", "HPShop")]
        [InlineData(typeof(GoSpeedShop), "GoregenHP", "RegenShop")]
        [InlineData(typeof(GoSpeedShop), "GoregenResist", "ResistShop")]
        [InlineData(typeof(GoSpeedShop), "GoStats", "Stats")]
        [InlineData(typeof(GoSpeedShop), "GoMainShop", "MainShop")]
        [InlineData(typeof(GoSpeedShop), "GoMenu", "Menu")]
        [InlineData(typeof(GoSpeedShop), "GoDamageShop", "DamageShop")]
        [InlineData(typeof(GodShop), "GoSpeed", "dShop")]
        public void ScreenButtonLoadsItsScene(Type screen, string button, string scene)
        {
            GameObject canvas = new GameObject("Canvas");
            Component script = AddScript(canvas, screen);
            Host.Step(0.02f);

            Host.Click(canvas.AddComponent<Button>(), () => screen.GetMethod(button).Invoke(script, null));
            Host.Step(0.02f);

            // Loading the scene destroys the canvas, which Unity's overloaded bool conversion
            // reports as false.
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
            Assert.False(canvas);
        }

        [Fact]
        public void MenuShowsSavedCoinsAndScore()
        {
            // The values show rounding to the nearest whole number: 120.4 shows as 120, 57.6 as
            // 58.
            PlayerPrefs.SetFloat("Coins", 120.4f);
            PlayerPrefs.SetFloat("Score", 57.6f);
            GameObject menu = new GameObject("Menu");
            Text money = menu.AddComponent<Text>();
            menu.AddComponent<MMoney>();
            GameObject score = new GameObject("Score");
            Text scoreText = score.AddComponent<Text>();
            score.AddComponent<MScore>();

            Host.Step(0.02f);

            Assert.Equal("120", money.text);
            Assert.Equal("58", scoreText.text);
        }

        [Fact]
        public void ResetWipesAllProgress()
        {
            PlayerPrefs.SetFloat("Coins", 300);
            // Seeds flags from different families; reading them back with a default of -1 proves
            // their keys are deleted, not set to zero.
            Save("hp1", "r2", "Lvl2");
            Text money = NewText();
            Reset reset = Add<Reset>("Reset", ("Money", money));

            Host.Click(NewButton(), reset.reset);

            Assert.Equal("0", money.text);
            Assert.Equal(0, PlayerPrefs.GetFloat("Coins"));
            Assert.Equal(-1, PlayerPrefs.GetFloat("hp1", -1));
            Assert.Equal(-1, PlayerPrefs.GetFloat("Lvl2", -1));
        }

        /// <summary>
        /// A shop as its scene wires it: the balance text, 25 price texts and 25 buy buttons.
        /// </summary>
        private static MonoBehaviour BuildShop(Type shopType, out Text money, out Text[] prices, out Button[] buttons)
        {
            GameObject shopObject = new GameObject("Shop");
            MonoBehaviour shop = AddScript(shopObject, shopType);
            money = NewText();
            Set(shop, "money", money);
            // Sized 26 so an index matches the item number 1 to 25; index 0 stays unused.
            prices = new Text[26];
            buttons = new Button[26];
            // Field names are built as "price" + i and "buyButton" + i, so they must match the
            // shop's fields exactly.
            for (int i = 1; i <= 25; i++)
            {
                Set(shop, "price" + i, prices[i] = NewText());
                Set(shop, "buyButton" + i, buttons[i] = NewButton());
            }
            return shop;
        }

        private static void Call(MonoBehaviour shop, string method)
        {
            shop.GetType().GetMethod(method).Invoke(shop, null);
        }

        [Theory]
        [InlineData(typeof(HPShop), "hp")]
        [InlineData(typeof(HPregenShop), "hpr")]
        [InlineData(typeof(ResistShop), "r")]
        [InlineData(typeof(SpeedShop), "sp")]
        public void ShopSellsWhatTheBalanceCoversAndSavesIt(Type shopType, string flag)
        {
            // 60 covers items 1 and 2 but not item 3; buying item 2 leaves 10, so it costs 50 in
            // every shop.
            PlayerPrefs.SetFloat("Coins", 60);
            MonoBehaviour shop = BuildShop(shopType, out Text money, out Text[] prices, out Button[] buttons);
            Host.Step(0.02f);

            Assert.Equal("60", money.text);
            Assert.True(buttons[1].interactable);
            Assert.True(buttons[2].interactable);
            Assert.False(buttons[3].interactable);

            Host.Click(buttons[2], () => Call(shop, "buy2"));
            Host.Step(0.02f);

            Assert.Equal(1, PlayerPrefs.GetFloat(flag + "2"));
            Assert.Equal("Sold", prices[2].text);
            Assert.False(buttons[2].gameObject.activeSelf);
            Assert.Equal("10", money.text);
            // 10 no longer covers item 1, so its button turns off right after the purchase.
            Assert.False(buttons[1].interactable);
            // Saved with the flag, so leaving the shop any other way keeps the purchase paid for.
            Assert.Equal(10, PlayerPrefs.GetFloat("Coins"));

            Host.Click(NewButton(), () => Call(shop, "exitShop"));
            Host.Step(0.02f);

            Assert.Equal(10, PlayerPrefs.GetFloat("Coins"));
            Assert.Equal("MainShop", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void ShopKeepsOwnedItemsSoldAndResetWipesThem()
        {
            // 25 equals item 1's price, so only ownership can explain the item being unavailable.
            PlayerPrefs.SetFloat("Coins", 25);
            Save("hp1");
            MonoBehaviour shop = BuildShop(typeof(HPShop), out Text money, out Text[] prices, out Button[] buttons);
            Host.Step(0.02f);

            // Owned: sold and hidden, though the balance covers it exactly.
            Assert.False(buttons[1].interactable);
            Assert.False(buttons[1].gameObject.activeSelf);
            Assert.Equal("Sold", prices[1].text);

            // reset zeroes the balance and restores every price text, from "25" for item 1 to
            // "20000" for item 25. It shows the buttons again but leaves them off at 0 coins, and
            // deletes the flags.
            Call(shop, "reset");
            Host.Step(0.02f);

            Assert.Equal("0", money.text);
            Assert.Equal("25", prices[1].text);
            Assert.Equal("20000", prices[25].text);
            Assert.True(buttons[1].gameObject.activeSelf);
            Assert.False(buttons[1].interactable);
            Assert.Equal(-1, PlayerPrefs.GetFloat("hp1", -1));

            // An exact balance buys the item.
            PlayerPrefs.SetFloat("Coins", 25);
            // A fresh shop with exactly 25 coins enables item 1, so a balance equal to the price
            // is enough.
            shop = BuildShop(typeof(HPShop), out money, out prices, out buttons);
            Host.Step(0.02f);
            Assert.True(buttons[1].interactable);
        }

        [Fact]
        public void StatsScreenShowsFiguresFromTheFlags()
        {
            // Counted flags: hp1 and hp2, hpr1, r1 and r2, d1 to d3, sp1 to sp4.
            Save("hp1", "hp2", "hpr1", "r1", "r2", "d1", "d2", "d3", "sp1", "sp2", "sp3", "sp4");
            PlayerPrefs.SetFloat("hp3", 2);
            Text health = NewText(), regen = NewText(), resist = NewText(), damage = NewText(), speed = NewText();
            Add<StatsShow>("Stats", ("Health", health), ("Regen", regen), ("Resist", resist), ("Damage", damage), ("Speed", speed));

            Host.Step(0.02f);

            // hp3 holds 2, not 1, so it does not count.
            Assert.Equal("180", health.text);
            // Health is 100 plus 40 per counted hp flag, 100 + 2 × 40 = 180. One regen flag shows
            // 4.2, and three damage flags show 3 × 4 = 12. Two resistances show 36.0%, the share
            // removed by the 0.8 × 0.8 = 0.64 hit multiplier, and four speed flags show 120%.
            Assert.Equal("4.2", regen.text);
            Assert.Equal("36.0%", resist.text);
            Assert.Equal("12", damage.text);
            Assert.Equal("120%", speed.text);
        }
    }
}
