/*
 * Doubles the coins of the run. It reads Rcoins from the PvECoinsGiver on the object named "Admod"
 * and shows twice that amount.
 */
using UnityEngine;
using UnityEngine.UI;

public class PvEx2: MonoBehaviour
{
    [SerializeField] public float coins;
    public float coinstost;
    public float Rcoins;
    public float counter;
    [SerializeField] Text Coins;
    [SerializeField] Text Coins2;
    [SerializeField] Text Coins3;
    public GameObject oldscript;
    public void Start()
    {
        counter = PlayerPrefs.GetFloat("Coins", coins);

        coins = GameObject.Find("Admod").GetComponent<PvECoinsGiver>().Rcoins;
        coinstost = coins*2;
        Coins.text = coinstost.ToString("F0");
        Coins2.text = coinstost.ToString("F0");
        Coins3.text = coinstost.ToString("F0");
        // The saved total already includes Rcoins once if PvECoinsGiver saved it, so adding Rcoins
        // again stores the doubled award.
        coins += counter;
        

        PlayerPrefs.SetFloat("Coins", coins);
        // Runs after the read above, so Rcoins is fetched before the old object is deactivated.
        oldscript.SetActive(false);
    }
}
