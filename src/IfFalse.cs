/*
 * On every frame that flies is inactive, this activates FliesToSpawn and WalltoSpawn and
 * deactivates Wall and Wall1, repeating for as long as flies stays inactive.
 */
using UnityEngine;

public class IfFalse : MonoBehaviour
{
    public GameObject flies;
    public GameObject FliesToSpawn;

    public GameObject Wall;
    public GameObject Wall1;
    public GameObject WalltoSpawn;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (flies.activeSelf == false)
        {
            FliesToSpawn.SetActive(true);
            WalltoSpawn.SetActive(true);
            Wall.SetActive(false);
            Wall1.SetActive(false);
        }
    }
}
