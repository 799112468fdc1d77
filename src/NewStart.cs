/*
 * When the Player-tagged object enters the trigger, this moves it to the respawn object's
 * position, hides Wall and shows Resisit and Flies.
 */
using UnityEngine;

public class NewStart : MonoBehaviour
{
	public GameObject respawn;
	public GameObject Wall;
	public GameObject Resisit;
	public GameObject Flies;
	
	

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player")
		{
			other.transform.position = respawn.transform.position;
			Wall.SetActive(false);
			Resisit.SetActive(true);
			Flies.SetActive(true);
		}
	}
}
