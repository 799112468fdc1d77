using UnityEngine;

public class Jump : MonoBehaviour
{
    [Range(1, 10)]
    public float jumpVelocity;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Velocity is set every frame, so the body rises steadily at jumpVelocity and loses any
        // sideways speed.
        GetComponent<Rigidbody2D>().velocity = Vector2.up * jumpVelocity;
    }
}
