/*
 * Button handlers that switch between the pause panel and the in-game HUD while stopping or
 * restoring the game clock through Time.timeScale.
 */
using UnityEngine;

public class Pause: MonoBehaviour
{
	public GameObject pausepanel;
	public GameObject pausebutton;
	public GameObject distance;
	public GameObject coins;
	public GameObject refresh;
	public GameObject menu;
    


	public void Pause1()
	{
		pausepanel.SetActive( true );
		pausebutton.SetActive( false );
		coins.SetActive(false);
		distance.SetActive(false);
		// A timeScale of 0 freezes scaled time and physics until another handler here sets it back
		// to 1.
		Time.timeScale = 0;


	}
	public void UNPause1()
	{
		pausepanel.SetActive( false );
		pausebutton.SetActive( true );
		coins.SetActive(true);
		distance.SetActive(true);
		Time.timeScale = 1;
	}

	/// <summary>
	/// Unlike UNPause1, this leaves coins and distance hidden.
	/// </summary>
	public void Refresh()
	{
		pausepanel.SetActive( false );
		pausebutton.SetActive( true );
		Time.timeScale = 1;
	}
	public void Menu()
	{
		pausepanel.SetActive( false );
		pausebutton.SetActive( true );
		Time.timeScale = 1;

	}


}
