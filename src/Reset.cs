/*
 * Erases every saved PlayerPrefs key and shows the money as 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Reset : MonoBehaviour
{
    public Text Money;
    public void reset()
    {
        PlayerPrefs.DeleteAll();
        Money.text = "0";
    }
}
