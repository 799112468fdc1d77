/*
 * On a collision with an object that has a GrDamage component, removes 4 health from it once for
 * each saved upgrade key d1 to d25 whose value is exactly 1. Keys that were never saved read as 0
 * and add nothing, so with no keys set the only call made is ChangeHealth(0).
 */
using UnityEngine;

public class CopyDamage : MonoBehaviour
{
    /// <summary>
    /// Shared scratch value for PlayerPrefs reads; each key lookup overwrites it.
    /// </summary>
    public static float enhancement;
    /// <summary>
    /// Unity calls this for a non-trigger collision between 2D colliders where at least one side
    /// has a Rigidbody2D.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other)
    {
        GrDamage copy;
        // GetComponent gives null when GrDamage is missing, and the assignment's result then
        // converts to false.
        if (copy = other.gameObject.GetComponent<GrDamage>())
        {
            copy.ChangeHealth(0);
        }
        // Stops here for colliders without GrDamage, so the key reads below run only when there is
        // a real target.
        if (!copy)
        {
            return;
        }
        enhancement = PlayerPrefs.GetFloat("d1");
        if (enhancement == 1)
        {
            // Each set key makes a separate ChangeHealth call. With d1, d2 and d3 set, the target
            // takes three hits of 4, 12 in all; with all 25 set, it takes 100.
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d2");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d3");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d4");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d5");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d6");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d7");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d8");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d9");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d10");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d11");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d12");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d13");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d14");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d15");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d16");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d17");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d18");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d19");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d20");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d21");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d22");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d23");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d24");
        if (enhancement == 1)
        {
            copy.ChangeHealth(-4);
        }
        enhancement = PlayerPrefs.GetFloat("d25");
        if (enhancement == 1)
        {
            // Keys are read on every collision, so a saved upgrade that changes mid-level applies
            // from the next hit on.
            copy.ChangeHealth(-4);
        }
    }
}
