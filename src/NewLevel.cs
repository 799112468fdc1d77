/*
 * When the Player-tagged object enters the trigger, this saves "Lvl2" as 1, hides the grasshopper
 * and the HUD objects and shows the game-over object.
 */
using UnityEngine;

public class NewLevel : MonoBehaviour
{
	public GameObject Grasshopper;
	public GameObject GameOver;
	public GameObject pause;
	public GameObject distance;
	public GameObject coins;
	

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player")
		{
			PlayerPrefs.SetFloat("Lvl2", 1f);
			Grasshopper.SetActive(false);
			GameOver.SetActive(true);
			coins.SetActive(false);
			distance.SetActive(false);
			pause.SetActive(false);
		}
	}
}
