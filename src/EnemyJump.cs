/*
 * Each entry into a "Platform" trigger zeroes velocity and then applies a fixed upward impulse, so
 * every jump ignores prior fall speed.
 */
using UnityEngine;

public class EnemyJump : MonoBehaviour
{
    private Rigidbody2D eBody;
    // Start is called before the first frame update
    void Start()
    {
        eBody = GetComponent<Rigidbody2D>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Platform")
        {
            eBody.velocity = new Vector2(0f,0f);
            eBody.AddForce(new Vector2(0f, 1522f), ForceMode2D.Impulse);

        }
    }

    void Update()
    {
        
    }
}
