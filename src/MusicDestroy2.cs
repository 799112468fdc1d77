using UnityEngine;

public class MusicDestroy2 : MonoBehaviour
{
	public GameObject Music1;
	public GameObject Music2;
	public GameObject Music3;
	public GameObject Music4;
    // Start is called before the first frame update
    void Start()
    {
		// All four assigned tracks are removed as soon as this scene starts.
		Destroy(Music1);
		Destroy(Music2);
		Destroy(Music3);
		Destroy(Music4);
    }

}
