/*
 * Deals 1500 damage, copied into damagefin at Start, to any object entering its trigger that
 * carries a Damage component.
 */
using UnityEngine;

public class SkyCloudDamage : MonoBehaviour
{
    public static float enhancement;
    private float damagefin;
    private float damage = 1500f;

    void Start()
    {
        damagefin = damage;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        Damage damageable;
        if (damageable = other.gameObject.GetComponent<Damage>())
        {
            damageable.ChangeHealth(-damagefin);
        }
    }
}
