using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Picks which of two objects to show from the saved "issold" flag.
/// </summary>
public class GrassSHOPP : MonoBehaviour {
    public GameObject enc1;
    public GameObject enc0;
    public static float enhancement;
    // Start is called before the first frame update
    void Start () {
        // A missing key reads as 0, so an item never saved shows enc0. Only exactly 1 shows enc1.
        enhancement = PlayerPrefs.GetFloat ("issold");

        if (enhancement == 1) {
            enc1.SetActive (true);
            enc0.SetActive (false);
        } else {
            enc1.SetActive (false);
            enc0.SetActive (true);
        }

    }

    // Update is called once per frame
    void Update () {

    }
}
