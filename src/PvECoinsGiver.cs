/*
 * Counts the coins earned this run and shows them in three text fields. Each call to Update(float)
 * saves the run total plus the "Coins" value that was read when Start ran.
 */
using UnityEngine;
using UnityEngine.UI;

public class PvECoinsGiver : MonoBehaviour
{

    [SerializeField] Text distanceText;
    [SerializeField] Text distanceText2;
    [SerializeField] Text distanceText3;
    [SerializeField] Transform start;
    public float distance;
    [SerializeField] public float coins;
    public float Rcoins;


    public float counter;
    public Button x2button;
    public Button x2button2;
    [SerializeField] Text Coins;
    [SerializeField] Text Coins2;
    [SerializeField] Text Coins3;










    void Start()
    {
        // The total saved before this run, with the current coins value used when no "Coins" key
        // exists.
        counter = PlayerPrefs.GetFloat("Coins", coins);


    }

    /// <summary>
    /// This overload takes a parameter, so it runs only when other code calls it with an amount.
    /// For example, with counter 50, calls of 10 and then 5 show 15 and save 65.
    /// </summary>
    public void Update(float amount)
    {
        Rcoins += amount;
        coins = Rcoins;
        Coins.text = coins.ToString("F0");
        Coins2.text = coins.ToString("F0");
        Coins3.text = coins.ToString("F0");
        coins += counter;
        PlayerPrefs.SetFloat("Coins", coins);
    }


}
