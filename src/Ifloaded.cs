using UnityEngine;

using GoogleMobileAds.Api;





public class Ifloaded : MonoBehaviour {

	/// <summary>
	/// Public fields are serialized by Unity, so the scene assigns both buttons.
	/// </summary>
	public GameObject x2button;
	public GameObject x2button2;
	private RewardBasedVideoAd MyRewardedVideoAd;

	// Update is called once per frame
	void Update () {
	}
}
