using UnityEngine;

public class GrasshopperENEMY : MonoBehaviour { 
    Rigidbody2D rb;
	public Vector2 speed = new Vector2 (10, 10);

	private Vector2 movement = new Vector2 (1, 1);
	// Start is called before the first frame update
	void Start () {
		// Requires a Rigidbody2D on the same object; FixedUpdate uses rb.
		rb = GetComponent<Rigidbody2D> ();
	}

	// Update is called once per frame
	void Update () {
		// GetAxis returns -1..1, so each velocity component ranges from -speed to +speed, e.g. up
		// to (10, 10) at full input.
		float inputX = Input.GetAxis ("Horizontal");
		float inputY = Input.GetAxis ("Vertical");
		movement = new Vector2 (speed.x * inputX, speed.y * inputY);


		// A one-off upward shift of 260 * deltaTime units moves the object directly, bypassing the
		// Rigidbody2D velocity.
		if (Input.GetKeyDown ("space")) {
			transform.Translate (Vector3.up * 260 * Time.deltaTime);
		}
	}
	/// <summary>
	/// Input is read in Update and only the velocity is applied here, on the physics step.
	/// </summary>
	void FixedUpdate () {
		rb.velocity = movement;
	}
}
