/*
 * Takes 30 health from any `Damage` holder, once per trigger entry.
 */
using UnityEngine;

public class ForkDamageStable : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        Damage damage;
        if(damage = other.gameObject.GetComponent<Damage>())
        {
            damage.ChangeHealth(-30);
        }
    }
}
