/*
 * Turns toward `target` every frame but moves only within `distance`. Each collision with a
 * `Damage` holder takes a flat 15 health.
 */
using UnityEngine;

public class Enemy2 : MonoBehaviour
{
    public float speed = 3f;
    public float distance = 30f;
    public Transform target;
    public Transform respawn;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(target.position);
        // This rotation runs even when the target is out of range, so the enemy keeps facing it.
        transform.Rotate(new Vector3(0, -90, 0), Space.Self);
        if(Vector3.Distance(transform.position, target.position) <= distance)
        {
            
            transform.Translate(new Vector3(speed * Time.deltaTime, 0));


            
            
        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {

        Damage damage;

        if(damage = other.gameObject.GetComponent<Damage>())
        {
            damage.ChangeHealth(-15);
        }

        if (other.gameObject.CompareTag("Player"))
        {
        }
    }

}
