using UnityEngine;
using UnityEngine.UI;

public class MScore : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Score is read once at Start, so changes made during this scene show only after a reload.
        // A missing key shows "0".
        GetComponent<Text>().text = PlayerPrefs.GetFloat("Score").ToString("F0");
    }

    // Update is called once per frame
    void Update()
    {
    }
}
