using UnityEngine;
using UnityEngine.UI;

public class MMoney : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Coins are read once at Start, so later spending is not shown until a reload. A missing
        // key shows "0".
        GetComponent<Text>().text = PlayerPrefs.GetFloat("Coins").ToString("F0");
    }

    // Update is called once per frame
    void Update()
    {
    }
}
