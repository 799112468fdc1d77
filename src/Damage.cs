/*
 * Holds the health of the object it sits on. It sets max and current health from saved upgrade
 * keys, regenerates health in small ticks, and shows a health bar only while health is below max.
 * Once health reaches exactly 0, it shows the game-over screen. Other scripts lower health through
 * ChangeHealth, which clamps it to between 0 and max. When this object collides with an Enemy1,
 * that enemy loses 4 health for each set d key. Start must run before anything calls ChangeHealth,
 * because until then maxhealth is 0 and the slider would get 0 divided by 0.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;

public class Damage : MonoBehaviour
{
    /// <summary>
    /// Static scratch value for PlayerPrefs reads; all instances share it, and each lookup
    /// overwrites it.
    /// </summary>
    public static float enhancement;
    private bool testMode = true;
    public Transform healthBar;
    /// <summary>
    /// Shown only while health is below max; Update hides it otherwise.
    /// </summary>
    public GameObject healthBar1;
    public GameObject Grasshopper;
    public GameObject GameOver;
    public GameObject pause;
    public GameObject distance;
    public GameObject coins;
    /// <summary>
    /// ChangeHealth keeps this between 0 and maxhealth, though Regenerate can push it a little
    /// above maxhealth.
    /// </summary>
    private float currenthealth;
    private float maxhealth;
    

    public float heathBarYoffset = 2f;
    /// <summary>
    /// Receives currenthealth / maxhealth, a fraction from 0 to 1, or slightly above 1 after a
    /// Regenerate overshoot.
    /// </summary>
    public Slider healthFill;
    public Collider2D body;
    /// <summary>
    /// Seconds since the last regeneration tick; Update advances it.
    /// </summary>
    float timer;


    /// <summary>
    /// Health added per tick, at about ten ticks a second; upgrades raise it in Start.
    /// </summary>
    float regenRate = 0.3f;
    // Start is called before the first frame update
    void Start()
    {
        // Both values start at 100 and every upgrade raises them together, so the object begins at
        // full health.
        currenthealth = 100f;
        maxhealth = 100f;
        // Only keys stored as exactly 1 count, and unsaved keys read as 0. With hp1 to hp3 set,
        // current and max health are both 100 + 3 × 40 = 220.
        enhancement = PlayerPrefs.GetFloat("hp1");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp2");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp3");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp4");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp5");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp6");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp7");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp8");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp9");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp10");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp11");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp12");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp13");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp14");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp15");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp16");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp17");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp18");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp19");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp20");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp21");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp22");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp23");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp24");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp25");
        if (enhancement == 1)
        {
            currenthealth = currenthealth + 40;
            maxhealth = maxhealth + 40;
        }
        // Each hpr key set to 1 adds 0.12 per tick. With five set, regenRate is 0.3 + 5 × 0.12 =
        // 0.9.
        enhancement = PlayerPrefs.GetFloat("hpr1");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr2");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr3");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr4");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr5");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr6");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr7");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr8");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr9");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr10");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr11");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr12");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr13");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr14");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr15");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr16");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr17");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr18");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr19");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr20");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr21");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr22");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr23");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr24");
        if (enhancement == 1)
        {
            regenRate = regenRate + 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr25");
        if (enhancement == 1)
        {
            // Upgrades are read only here, so saved changes take effect the next time this object
            // starts.
            regenRate = regenRate + 0.12f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Accumulates frame time so regeneration runs on ticks of roughly 0.1 s, however fast
        // frames arrive. A tick fires on the first frame after 0.1 s has built up.
        timer += Time.deltaTime;
        // The bar hides at full or above and shows below full. The >= also covers health that
        // Regenerate has pushed past max.
        if (currenthealth >= maxhealth)
        {
            healthBar1.SetActive(false);
        }
        if (currenthealth < maxhealth)
        {
            healthBar1.SetActive(true);
        }
        // Health at 0 does not regenerate, so it stays at exactly 0 and the game-over check below
        // keeps matching.
        if (timer >= 0.1 && currenthealth > 0)
        {
            Regenerate(regenRate);
            // This reset runs after Regenerate sets timer to 0.1, so the next tick waits for a
            // fresh 0.1 s.
            timer = 0;
        }
        // Exact equality works because only ChangeHealth's clamp sets health to 0. This branch
        // repeats every frame while health stays at 0.
        if (currenthealth == 0)
        {
            // Hides Grasshopper and the coins, distance and pause objects, leaving GameOver as the
            // one object switched on here.
            Grasshopper.SetActive(false);
            GameOver.SetActive(true);
            coins.SetActive(false);
            distance.SetActive(false);
            pause.SetActive(false);
        }

    }

    /// <summary>
    /// Adds one tick of regeneration and moves the slider to the new fraction of max health.
    /// </summary>
    void Regenerate(float regenRate)
    {
        // The check allows health equal to max, and the addition is not clamped, so health can end
        // up to one regenRate above max. With max 100 and regenRate 0.3, health at 100 becomes
        // 100.3 and then stops growing, since 100.3 fails the check.
        if (currenthealth <= maxhealth)
        {
            currenthealth = currenthealth + regenRate;
            timer = 0.1f;
            healthFill.value = currenthealth / maxhealth;
        }
    }
    /// <summary>
    /// Entry point for other scripts: negative amounts damage and positive ones heal. The result is
    /// clamped to the range 0 to maxhealth. With max 140, a hit of 180 from full leaves 0, and
    /// Update shows game over on its next frame.
    /// </summary>
    public void ChangeHealth(float amount)
    {
        currenthealth += amount;
        currenthealth = Mathf.Clamp(currenthealth, 0, maxhealth);
        // The slider value is the health fraction; for example, 70 of 140 gives 0.5.
        healthFill.value = currenthealth / maxhealth;
    }
    
    /// <summary>
    /// Works like the collision handler in CopyDamage but targets Enemy1. The enemy loses 4 health
    /// for each d key set to exactly 1, each as its own ChangeHealth call.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other)
    {
        Enemy1 enemy;
        if (enemy = other.gameObject.GetComponent<Enemy1>())
        {
            enemy.ChangeHealth(0);
        }
        // Skips the key reads for any collider without Enemy1.
        if (!enemy)
        {
            return;
        }
        enhancement = PlayerPrefs.GetFloat("d1");
        if (enhancement == 1)
        {
            // With d1 and d2 set, the enemy gets two calls of -4, 8 in all; with all 25 set, it
            // loses 100.
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d2");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d3");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d4");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d5");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d6");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d7");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d8");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d9");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d10");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d11");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d12");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d13");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d14");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d15");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d16");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d17");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d18");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d19");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d20");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d21");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d22");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d23");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d24");
        if (enhancement == 1)
        {
            enemy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d25");
        if (enhancement == 1)
        {
            // Keys are read fresh on every collision, so a change to the saved d keys takes effect
            // from the next hit.
            enemy.ChangeHealth(-4);
        }
    }
}
