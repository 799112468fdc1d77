/*
 * Loads a scene by name in each public method, one method per screen: the stat shops, Stats,
 * MainShop and Menu. No state is kept between calls, and each name has to match a scene included
 * in the build settings or LoadScene fails.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class GoSpeedShop : MonoBehaviour
{
    // Start is called before the first frame update
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
    public void GoSpeed () {
        SceneManager.LoadScene ("Speed");
    }
    public void GoHP () {
        SceneManager.LoadScene ("HPShop");
    }
    public void GoregenHP () {
        SceneManager.LoadScene ("RegenShop");
    }
    public void GoregenResist () {
        SceneManager.LoadScene ("ResistShop");
    }
    public void GoStats () {
        SceneManager.LoadScene ("Stats");
    }
    public void GoMainShop () {
        SceneManager.LoadScene ("MainShop");
    }
    public void GoMenu () {
        SceneManager.LoadScene ("Menu");
    }
    public void GoDamageShop () {
        SceneManager.LoadScene ("DamageShop");
    }
}
