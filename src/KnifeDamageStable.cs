/*
 * When an object enters the trigger, this takes 40 health from it if it carries a Damage
 * component.
 */
using UnityEngine;

public class KnifeDamageStable : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        Damage damageable = other.gameObject.GetComponent<Damage>();

        if (damageable)
        {
            damageable.ChangeHealth(-40);
        }
    }
}
