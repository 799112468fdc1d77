/*
 * Works out, once at start, how much health a touch from this object removes, then takes that
 * amount from any object with a Damage component that enters its trigger. The base of 100 rises by
 * 40 for each saved upgrade key hp1 to hp25 whose value is exactly 1. It is then cut by a fixed
 * share of that raised value for each key r1 to r25 that is set to 1. Damage raises its own max
 * health from the same hp keys with the same 100 and 40, so with no r keys set, one touch removes
 * a full health bar.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls OnTriggerEnter2D only for a trigger collider. Start must run before any contact, or
/// damagefin is still 0.
/// </summary>
public class CloudDamagelvl3 : MonoBehaviour
{
    /// <summary>
    /// Scratch holder for each PlayerPrefs read. Because it is static, every instance of this class
    /// shares it, and only the last value read survives Start.
    /// </summary>
    public static float enhancement;
    /// <summary>
    /// Final damage per touch after the r reductions; it is 0 until Start has run.
    /// </summary>
    float damagefin;
    /// <summary>
    /// Damage before reductions. Each r share below is taken from this value, not from the
    /// shrinking damagefin.
    /// </summary>
    float damage = 100;

    private void Start()
    {
        // A key that was never saved reads as 0, so only keys stored as exactly 1 add 40; any
        // other value, such as 2, adds nothing. With hp1 and hp2 set, damage is 100 + 40 + 40 =
        // 180.
        enhancement = PlayerPrefs.GetFloat("hp1");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp2");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp3");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp4");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp5");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp6");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp7");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp8");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp9");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp10");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp11");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp12");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp13");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp14");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp15");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp16");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp17");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp18");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp19");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp20");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp21");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp22");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp23");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp24");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp25");
        if (enhancement == 1)
        {
            damage = damage + 40;
        }
        // Reductions start from the raised damage. Because every share is a share of damage, the
        // shares add up rather than compound.
        damagefin = damage;
        enhancement = PlayerPrefs.GetFloat("r1");
        if (enhancement == 1)
        {
            // Each share is about 0.8 of the one before (0.2, 0.16, 0.128, ...). With damage 180
            // and r1 and r2 set, damagefin = 180 - 36 - 28.8 = 115.2.
            damagefin = damagefin - (damage * 0.2f);
        }
        enhancement = PlayerPrefs.GetFloat("r2");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.16f);
        }
        enhancement = PlayerPrefs.GetFloat("r3");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.128f);
        }
        enhancement = PlayerPrefs.GetFloat("r4");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.1024f);
        }
        enhancement = PlayerPrefs.GetFloat("r5");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.08192f);
        }
        enhancement = PlayerPrefs.GetFloat("r6");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.0655f);
        }
        enhancement = PlayerPrefs.GetFloat("r7");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.0524f);
        }
        enhancement = PlayerPrefs.GetFloat("r8");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.04192f);
        }
        enhancement = PlayerPrefs.GetFloat("r9");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.0335f);
        }
        enhancement = PlayerPrefs.GetFloat("r10");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.02682f);
        }
        enhancement = PlayerPrefs.GetFloat("r11");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.021456f);
        }
        enhancement = PlayerPrefs.GetFloat("r12");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.0171648f);
        }
        enhancement = PlayerPrefs.GetFloat("r13");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.01373184f);
        }
        enhancement = PlayerPrefs.GetFloat("r14");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.0109854f);
        }
        enhancement = PlayerPrefs.GetFloat("r15");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.00878837f);
        }
        enhancement = PlayerPrefs.GetFloat("r16");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.0070307f);
        }
        enhancement = PlayerPrefs.GetFloat("r17");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.00562456f);
        }
        enhancement = PlayerPrefs.GetFloat("r18");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.00449964f);
        }
        enhancement = PlayerPrefs.GetFloat("r19");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.00359971f);
        }
        enhancement = PlayerPrefs.GetFloat("r20");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.0028797f);
        }
        enhancement = PlayerPrefs.GetFloat("r21");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.0023038f);
        }
        enhancement = PlayerPrefs.GetFloat("r22");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.001843f);
        }
        enhancement = PlayerPrefs.GetFloat("r23");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.001474f);
        }
        enhancement = PlayerPrefs.GetFloat("r24");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.001179f);
        }
        enhancement = PlayerPrefs.GetFloat("r25");
        if (enhancement == 1)
        {
            // With all 25 r keys set, the shares total about 0.996, so damagefin stays just above
            // zero at roughly 0.4 percent of damage.
            damagefin = damagefin - (damage * 0.0009436f);
        }
    }
    /// <summary>
    /// Runs on each entry into the trigger, so leaving and entering again deals the damage again.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        Damage damage;
        // GetComponent gives null when the object has no Damage, and the assignment's result then
        // converts to false, so other colliders are ignored.
        if (damage = other.gameObject.GetComponent<Damage>())
        {
            // The amount is passed as a negative so ChangeHealth subtracts it; ChangeHealth then
            // clamps health to between 0 and max.
            damage.ChangeHealth(-damagefin);
        }
    }
}
