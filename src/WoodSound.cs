/*
 * Plays this GameObject's AudioSource whenever a 2D collision begins with an object tagged Player.
 */
using UnityEngine;

public class WoodSound : MonoBehaviour
{

    public AudioSource Bottlesound;

    void Start()
    {

        Bottlesound = GetComponent<AudioSource>();

    }


    void OnCollisionEnter2D(Collision2D other)
    {

        if (other.gameObject.tag == "Player")
        {
            Bottlesound.Play();
        } 
        
    }
}
