/*
 * Hides FalseGr when an object with a Damage component enters this trigger.
 */
using UnityEngine;

public class CopyDissappear : MonoBehaviour
{
    public GameObject FalseGr;
    private void OnTriggerEnter2D(Collider2D other)
    {
        Damage damage;
        if (damage = other.gameObject.GetComponent<Damage>())
        {
            FalseGr.SetActive(false);
        }
    }
}
