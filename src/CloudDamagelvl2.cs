/*
 * Computes a per-contact amount once in Start and hands it, negated, to the Damage component of
 * any collider entering this trigger. The base is 40, and each PlayerPrefs flag hp1 to hp25 equal
 * to exactly 1 adds 16. Each flag r1 to r25 equal to 1 then removes a fixed share of that raised
 * total, with the same factors used by CloudDamage and CloudDamage10dmg. OnTriggerEnter2D depends
 * on Start having run, since it only reads the stored amount and never recomputes it.
 */
using UnityEngine;

public class CloudDamagelvl2 : MonoBehaviour
{
    /// <summary>
    /// Holds each PlayerPrefs value in turn while Start checks it. It is static, so all
    /// CloudDamagelvl2 instances share it, and it ends holding r25's value.
    /// </summary>
    public static float enhancement;
    /// <summary>
    /// Amount applied per contact. It is 0 before Start and constant after it.
    /// </summary>
    private float damagefin;
    /// <summary>
    /// Base amount, raised in place by the hp flags. The raised figure is what every r share is
    /// taken from.
    /// </summary>
    private float damage = 40;
    // Start is called before the first frame update
    void Start()
    {
        // A flag adds 16 only if it reads exactly 1, and unset keys read as 0. The step is 40% of
        // the base, so with all flags set damage = 40 + 25 × 16 = 440.
        enhancement = PlayerPrefs.GetFloat("hp1");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp2");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp3");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp4");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp5");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp6");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp7");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp8");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp9");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp10");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp11");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp12");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp13");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp14");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp15");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp16");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp17");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp18");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp19");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp20");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp21");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp22");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp23");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp24");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        enhancement = PlayerPrefs.GetFloat("hp25");
        if (enhancement == 1)
        {
            damage = damage + 16f;
        }
        // The snapshot keeps damage as the unchanged reference, so each r cut below is a share of
        // the same raised total. This makes the cuts additive, and their order does not matter.
        damagefin = damage;
        // Example: with hp1 set, damage is 56; adding r1 gives damagefin = 56 − 56 × 0.2 = 44.8.
        enhancement = PlayerPrefs.GetFloat("r1");
        if (enhancement == 1)
        {
            damagefin = damagefin - (damage * 0.2f);
        }
        enhancement = PlayerPrefs.GetFloat("r2");
        if (enhancement == 1)
        {
            // Each factor is about 0.8 times the previous one. With r1 and r2 set, 56 becomes 56 −
            // 11.2 − 8.96 = 35.84.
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
            // From this point the factors are rounded terms of the same 0.8 progression.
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
            // The 25 factors add to about 0.996. The fully reduced amount therefore stays above
            // zero at about 0.4% of damage, roughly 1.78 when damage is 440.
            damagefin = damagefin - (damage * 0.0009436f);
        }
    }
    /// <summary>
    /// Called by Unity's 2D physics each time a collider enters this trigger. Each entry applies
    /// the full stored amount again.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        Damage damagescript;

        // The condition uses Unity's Object-to-bool conversion to skip colliders whose GameObject
        // has no Damage component. The amount is passed as a negative number.
        if (damagescript = other.gameObject.GetComponent<Damage>())
            damagescript.ChangeHealth(-damagefin);

    }

}
