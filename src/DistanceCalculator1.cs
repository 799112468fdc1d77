using UnityEngine;
using UnityEngine.UI;

public class DistanceCalculator1 : MonoBehaviour
{

    [SerializeField] Text distanceText;
    [SerializeField] Text coinsText;
    [SerializeField] Transform start;
    [SerializeField] Transform player;
    public float distance;
    [SerializeField] public float coins;


    public float counter;


    void Start()
    {
        // Saved total at run start. If no save exists, the inspector value of coins is used.
        counter = PlayerPrefs.GetFloat("Coins", coins);
    }

    /// <summary>
    /// The run pays distance squared over 100: 20 units from start give 4 coins. The saved total
    /// is the start total plus that, and the score is the distance. The run ends when the player's
    /// object is hidden: then nothing more is measured or saved, so the last distance and coins stay
    /// for RewardedVideo to read and the total it saves stands.
    /// </summary>
    void Update()
    {
        if (!player.gameObject.activeSelf)
        {
            return;
        }
        distance = Vector3.Distance(start.position, player.position);
        coins = distance * distance / 100;
        distanceText.text = distance.ToString("F0");
        coinsText.text = coins.ToString("F0");
        PlayerPrefs.SetFloat("Coins", coins + counter);
        PlayerPrefs.SetFloat("Score", distance);
    }
}
