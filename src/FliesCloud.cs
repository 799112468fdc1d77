using UnityEngine;

public class FliesCloud : MonoBehaviour
{
    public float speed = 3f;
    public float speedtofly = 5f;
    public float distance = 2f;
    public Transform target;
    public Transform fly;
    public Transform respawn;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(Vector3.Distance(transform.position, target.position) <= distance)
        {
            transform.LookAt(target.position);
            transform.Rotate(new Vector3(0, -90, 0), Space.Self);


            transform.Translate(new Vector3(speed * Time.deltaTime, 0));
        }
        else
        {
            transform.LookAt(fly.position);
            
            // Out of range it turns local x toward fly, so the cloud drifts there at speedtofly.
            transform.Rotate(new Vector3(0, -90, 0), Space.Self);
            transform.Translate(new Vector3(speedtofly * Time.deltaTime, 0));
        }

    }

    void OnCollisionEnter2D(Collision2D other)
    {

        Damage damage;

        if(damage = other.gameObject.GetComponent<Damage>())
        {
            // Fixed 10 damage per contact.
            damage.ChangeHealth(-10);
        }

        if (other.gameObject.CompareTag("Player"))
        {
        }
    }
}
