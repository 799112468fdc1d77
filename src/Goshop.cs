using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Goshop : MonoBehaviour {

    /// <summary>
    /// Not read by any of the shown methods.
    /// </summary>
    public string action;

    // Start is called before the first frame update
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
    /// <summary>
    /// Scene names must match scenes added to the build settings, or LoadScene fails at runtime.
    /// </summary>
    public void Shop () {
        SceneManager.LoadScene ("MainShop");
    }
    public void Play () {
        SceneManager.LoadScene ("Game");
    }
}
