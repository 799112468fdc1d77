/*
 * When an object carrying a Damage component enters the trigger, this turns on the new music
 * object, turns off both old ones and disables the assigned box collider.
 */
using UnityEngine;

public class MusicChange : MonoBehaviour
{
    public BoxCollider2D box;
    public GameObject music;
    public GameObject oldmusic;
    public GameObject oldmusic2;
    private void OnTriggerEnter2D(Collider2D other)
    {
        Damage damage;
        if (damage = other.gameObject.GetComponent<Damage>())
        {
            music.SetActive(true);
            oldmusic.SetActive(false);
            oldmusic2.SetActive(false);
            box.enabled = false;
        }
    }

    void Start()
    {
        
    }


    void Update()
    {
        
    }
}
