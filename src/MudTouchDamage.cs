/*
 * Works out how much health this object takes from anything with a Damage component that touches
 * its trigger. Start computes the amount once from saved PlayerPrefs flags: "hp1" to "hp25" raise
 * a base value, and "r1" to "r25" then take away shares of that raised value. OnTriggerEnter2D
 * applies the result and never recalculates it, so flags changed later only take effect the next
 * time Start runs.
 */
using UnityEngine;

public class MudTouchDamage : MonoBehaviour
{
    /// <summary>
    /// A static scratch slot that every PlayerPrefs read in Start overwrites. After Start it holds
    /// the "r25" value, and it is shared by every instance and any other script that reads it.
    /// </summary>
    public static float enhancement;
    /// <summary>
    /// The final damage dealt on contact, set only in Start. It stays 0 until Start has run.
    /// </summary>
    float damagefin;
    /// <summary>
    /// The base damage before any "hp" flag is added. With all 25 flags set it reaches 99 + 25 ×
    /// 39.600002 ≈ 1089.
    /// </summary>
    float damage=99f;

    void Start()
    {
        // A key that was never saved reads as 0, and only a value of exactly 1f passes the check.
        // A stored 2 or 0.999 adds nothing.
        enhancement = PlayerPrefs.GetFloat("hp1");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp2");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp3");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp4");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp5");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp6");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp7");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp8");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp9");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp10");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp11");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp12");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp13");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp14");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp15");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp16");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp17");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp18");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp19");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp20");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp21");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp22");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp23");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp24");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        enhancement = PlayerPrefs.GetFloat("hp25");
        if (enhancement == 1f)
        {
            damage += 39.600002f;
        }
        // Each reduction below is a share of the full damage, not of what is left, so the cuts add
        // up rather than compound. The shares shrink by about a factor of 0.8 each step, and all
        // 25 together remove about 0.996 of damage. That keeps damagefin positive, at about 0.4%
        // of damage at its lowest.
        damagefin = damage;
        enhancement = PlayerPrefs.GetFloat("r1");
        if (enhancement == 1f)
        {
            // For example, with "hp1" and "hp2" set, damage is 99 + 79.200004 = 178.2. With "r1"
            // set as well, damagefin = 178.2 − 35.64 = 142.56.
            damagefin -= damage * 0.2f;
        }
        enhancement = PlayerPrefs.GetFloat("r2");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.16f;
        }
        enhancement = PlayerPrefs.GetFloat("r3");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.128f;
        }
        enhancement = PlayerPrefs.GetFloat("r4");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.1024f;
        }
        enhancement = PlayerPrefs.GetFloat("r5");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.08192f;
        }
        enhancement = PlayerPrefs.GetFloat("r6");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.0655f;
        }
        enhancement = PlayerPrefs.GetFloat("r7");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.0524f;
        }
        enhancement = PlayerPrefs.GetFloat("r8");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.04192f;
        }
        enhancement = PlayerPrefs.GetFloat("r9");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.0335f;
        }
        enhancement = PlayerPrefs.GetFloat("r10");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.02682f;
        }
        enhancement = PlayerPrefs.GetFloat("r11");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.0214560f;
        }
        enhancement = PlayerPrefs.GetFloat("r12");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.01716480f;
        }
        enhancement = PlayerPrefs.GetFloat("r13");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.01373184f;
        }
        enhancement = PlayerPrefs.GetFloat("r14");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.0109854f;
        }
        enhancement = PlayerPrefs.GetFloat("r15");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.00878837f;
        }
        enhancement = PlayerPrefs.GetFloat("r16");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.0070307f;
        }
        enhancement = PlayerPrefs.GetFloat("r17");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.00562456f;
        }
        enhancement = PlayerPrefs.GetFloat("r18");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.00449964f;
        }
        enhancement = PlayerPrefs.GetFloat("r19");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.00359971f;
        }
        enhancement = PlayerPrefs.GetFloat("r20");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.0028797f;
        }
        enhancement = PlayerPrefs.GetFloat("r21");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.0023038f;
        }
        enhancement = PlayerPrefs.GetFloat("r22");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.001843f;
        }
        enhancement = PlayerPrefs.GetFloat("r23");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.001474f;
        }
        enhancement = PlayerPrefs.GetFloat("r24");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.001179f;
        }
        enhancement = PlayerPrefs.GetFloat("r25");
        if (enhancement == 1f)
        {
            damagefin -= damage * 0.0009436f;
        }
    }
    /// <summary>
    /// The local named damage hides the float field of the same name within this method.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        Damage damage;
        // GetComponent gives null when the touching object has no Damage component, and Unity's
        // Object converts null to false, so those objects are skipped.
        if (damage = other.gameObject.GetComponent<Damage>())
        {

            // Passes the damage as a negative amount, so ChangeHealth receives a loss.
            damage.ChangeHealth(-damagefin);
        }
    }
}
