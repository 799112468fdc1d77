using UnityEngine;

public class MusicDestroy : MonoBehaviour
{
	GameObject Music;
    // Start is called before the first frame update
    void Start()
    {
		// Only one object with this tag is returned, so only that one is destroyed.
		Music = GameObject.FindGameObjectWithTag( "MenuMusic" );
		Object.DestroyObject(Music);
    }
}
