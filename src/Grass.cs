using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Grass : MonoBehaviour
{
    private float directionX;
    private Rigidbody2D rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        directionX = CrossPlatformInputManager.GetAxis("Horizontal");
        // Set every frame, so y is always 0 and the body never falls. Full input gives 10 units
        // per second.
        rb.velocity = new Vector2 (directionX * 10f, 0f);
    }
}
