/*
 * On a physical collision, not a trigger, this takes 5 health from the colliding object if it
 * carries a Damage component.
 */
using UnityEngine;

public class MudDamage : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D other)
    {
        Damage damageable = other.gameObject.GetComponent<Damage>();
        if (damageable)
        {
            damageable.ChangeHealth(-5);
        }
    }

// Update is called once per frame
void Update()
{}
}
