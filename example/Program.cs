/*
 * Plays one scripted session from start to finish. Main loads Game, and each pass of its loop
 * builds the active scene's objects, wires their fields by reflection, drives them through Host
 * frames and clicks, and prints what they show. LoadScene only queues the old objects for
 * destruction, so the Host.Step ending each pass removes them before the next scene is built. The
 * only state carried across scenes here is shopVisited. The loop ends once a load names Stats, and
 * ShowStats then runs outside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for one play-through: builds each scene when SceneManager names it, as
/// the scene files would, and drives it with the stand-in Host. Progress is kept in PlayerPrefs.txt.
/// </summary>
public static class Program
{
    /// <summary>
    /// At 0.02 seconds a frame, 50 frames make one second of game time, which is why PlayGame
    /// prints every 50th frame.
    /// </summary>
    const float Frame = 0.02f;
    /// <summary>
    /// Set only by VisitHPShop. It chooses which method the main shop's button runs.
    /// </summary>
    static bool shopVisited;

    public static void Main()
    {
        // Reset clears objects, input and ad state but leaves the PlayerPrefs file, so coins saved
        // by earlier runs still count.
        Host.Reset();
        SceneManager.LoadScene("Game");
        while (SceneManager.GetActiveScene().name != "Stats")
        {
            string scene = SceneManager.GetActiveScene().name;
            Console.WriteLine("== " + scene);
            if (scene == "Game")
            {
                PlayGame();
            }
            else if (scene == "MainShop")
            {
                GoSpeedShop menu = new GameObject("ShopMenu").AddComponent<GoSpeedShop>();
                // Before the HP shop has been visited, the button runs GoHP; after that, it runs
                // GoStats.
                Host.Click(NewButton(), shopVisited ? (Action)menu.GoStats : menu.GoHP);
            }
            else
            {
                VisitHPShop();
            }
            // This step runs the destroys that LoadScene queued, so the next pass builds its scene
            // without the old scene's objects.
            Host.Step(Frame);
        }
        Console.WriteLine("== Stats");
        ShowStats();
    }

    static void PlayGame()
    {
        GameObject grasshopper = new GameObject("Grasshopper") { tag = "Player" };
        grasshopper.AddComponent<Rigidbody2D>();
        Collider2D body = grasshopper.AddComponent<BoxCollider2D>();
        grasshopper.AddComponent<Grass>();
        Damage damage = grasshopper.AddComponent<Damage>();
        damage.Grasshopper = grasshopper;
        damage.healthBar1 = new GameObject("HealthBar");
        damage.healthFill = new GameObject("HealthFill").AddComponent<Slider>();
        damage.GameOver = new GameObject("GameOver");
        damage.GameOver.SetActive(false);
        damage.pause = new GameObject("PauseButton");
        damage.distance = new GameObject("DistanceBar");
        damage.coins = new GameObject("CoinsBar");

        GameObject admod = new GameObject("Admod");
        Text distance = NewText(), coins = NewText();
        // A field name that GetField cannot find makes Wire throw, so these names must match the
        // script fields exactly.
        Wire(admod.AddComponent<DistanceCalculator1>(), ("distanceText", distance), ("coinsText", coins),
            ("start", new GameObject("Start").transform), ("player", grasshopper.transform));
        Wire(admod.AddComponent<RewardedVideo>(), ("Coins", NewText()), ("x2button", new GameObject("x2")),
            ("x2button2", new GameObject("x2done")), ("coinsBar", new GameObject("x2CoinsBar")), ("oldcoinsBar", damage.coins));

        Enemy1 enemy = new GameObject("Enemy").AddComponent<Enemy1>();
        // The enemy, cloud and end sit along x at 15, 30 and 40. A contact is reported once the
        // grasshopper comes within 1 unit of one.
        enemy.transform.position = new Vector3(15, 0);
        Wire(enemy, ("target", grasshopper.transform), ("healthBar1", new GameObject("EnemyBar")),
            ("healthFill", new GameObject("EnemyFill").AddComponent<Slider>()), ("maxhealth", 60f), ("currenthealth", 60f));
        // This collider is not a trigger, so Touch sends OnCollisionEnter2D. The colliders made by
        // Trigger send OnTriggerEnter2D.
        Collider2D enemyBody = enemy.gameObject.AddComponent<BoxCollider2D>();
        Collider2D cloud = Trigger(new GameObject("Cloud").AddComponent<CloudDamage>(), 30);
        Collider2D end = Trigger(new GameObject("End").AddComponent<NewLevel>(), 40);
        Wire(end.GetComponent<NewLevel>(), ("Grasshopper", grasshopper), ("GameOver", damage.GameOver),
            ("pause", damage.pause), ("distance", damage.distance), ("coins", damage.coins));
        Goshop menu = damage.GameOver.AddComponent<Goshop>();

        Collider2D[] others = { enemyBody, cloud, end };
        // Holds the colliders already within reach. Add returns false for one already held, so
        // each approach is reported once; moving away past 1 unit removes it, and a later return
        // reports again.
        HashSet<Collider2D> touching = new HashSet<Collider2D>();
        Host.SetAxis("Horizontal", 1);
        // There is no frame cap: the loop ends only when a scene script sets GameOver active.
        for (int frame = 1; !damage.GameOver.activeSelf; frame++)
        {
            Host.Step(Frame);
            foreach (Collider2D other in others)
            {
                bool near = Vector3.Distance(other.transform.position, grasshopper.transform.position) < 1;
                if (near && touching.Add(other))
                {
                    Console.WriteLine("contact with " + other.gameObject.name);
                    Host.Touch(body, other);
                }
                else if (!near)
                {
                    touching.Remove(other);
                }
            }
            if (frame % 50 == 0 || damage.GameOver.activeSelf)
            {
                // The slider value is scaled to a whole percent, so 0.75 prints as 75.
                Console.WriteLine("distance " + distance.text + ", coins " + coins.text + ", health " + (damage.healthFill.value * 100).ToString("F0") + "%");
            }
        }
        Console.WriteLine("game over; saved coins " + PlayerPrefs.GetFloat("Coins").ToString("F0"));
        // The axis is released so that later scenes read no held input.
        Host.SetAxis("Horizontal", 0);
        Host.Click(NewButton(), menu.Shop);
    }

    static void VisitHPShop()
    {
        HPShop shop = new GameObject("HPShop").AddComponent<HPShop>();
        Text money = NewText();
        shop.money = money;
        // Sets the fields price1 to price25 and buyButton1 to buyButton25.
        for (int i = 1; i <= 25; i++)
        {
            Wire(shop, ("price" + i, NewText()), ("buyButton" + i, NewButton()));
        }
        // The first step runs the shop's Start, so money already holds what Start wrote when it is
        // printed.
        Host.Step(Frame);
        Console.WriteLine("balance " + money.text);
        Host.Click(shop.buyButton1, shop.buy1);
        Host.Step(Frame);
        // Lists each i whose hp key is saved as 1. If only hp1 is 1, this prints "sold: 1"; if
        // none are, it prints "none".
        List<int> sold = Enumerable.Range(1, 25).Where(i => PlayerPrefs.GetFloat("hp" + i) == 1).ToList();
        Console.WriteLine("balance " + money.text + ", sold: " + (sold.Any() ? string.Join(", ", sold) : "none"));
        shopVisited = true;
        Host.Click(NewButton(), shop.exitShop);
    }

    static void ShowStats()
    {
        Text[] stats = { NewText(), NewText(), NewText(), NewText(), NewText() };
        Wire(new GameObject("Stats").AddComponent<StatsShow>(), ("Health", stats[0]), ("Regen", stats[1]),
            ("Resist", stats[2]), ("Damage", stats[3]), ("Speed", stats[4]));
        // The step runs StatsShow's Start and Update before its texts are read.
        Host.Step(Frame);
        Console.WriteLine("health " + stats[0].text + ", regeneration " + stats[1].text + ", resistance " + stats[2].text
            + ", damage " + stats[3].text + ", speed " + stats[4].text);
    }

    /// <summary>
    /// Places the script's object at (x, 0) and gives it a trigger collider, which is returned for
    /// the contact loop.
    /// </summary>
    static Collider2D Trigger(Component script, float x)
    {
        script.transform.position = new Vector3(x, 0);
        Collider2D trigger = script.gameObject.AddComponent<BoxCollider2D>();
        trigger.isTrigger = true;
        return trigger;
    }

    /// <summary>
    /// Sets fields as the Inspector does, private serialized ones too.
    /// </summary>
    static void Wire(object script, params (string field, object value)[] fields)
    {
        foreach (var (field, value) in fields)
        {
            // NonPublic reaches private serialized fields declared on the script's own type. A
            // value whose type does not match the field's type makes SetValue throw.
            script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
        }
    }

    static Text NewText()
    {
        return new GameObject("Text").AddComponent<Text>();
    }

    static Button NewButton()
    {
        return new GameObject("Button").AddComponent<Button>();
    }
}
