using UnityEngine;

public class KnifeSound : MonoBehaviour
{
    public AudioSource Bottlesound;

    // Start is called before the first frame update
    void Start()
    {
        // This replaces any Inspector assignment, so an AudioSource must sit on this same object.
        Bottlesound = GetComponent<AudioSource>();
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        // The sound plays only for a solid collision with an object tagged "Player", not for a
        // trigger.
        if (other.gameObject.tag == "Player")
        {
            Bottlesound.Play();
        }
    }
}
