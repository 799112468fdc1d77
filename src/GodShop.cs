using UnityEngine;
using UnityEngine.SceneManagement;

public class GodShop : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Public so a UI button can call it. "dShop" must be in the build's scene list.
    /// </summary>
    public void GoSpeed()
    {
        SceneManager.LoadScene("dShop");
    }
}
