/*
 * When an object with a Damage component enters the trigger, shows Gr and WallTrue and hides
 * WallFalse. It also disables box, which stops the swap from repeating if box is this trigger.
 */
using UnityEngine;

public class CopyAppear : MonoBehaviour
{
    public BoxCollider2D box;
    public GameObject Gr;
    public GameObject WallTrue;
    public GameObject WallFalse;

    private void OnTriggerEnter2D(Collider2D other)
    {
        Damage damage;
        if (damage = other.gameObject.GetComponent<Damage>())
        {
            Gr.SetActive(true);
            WallTrue.SetActive(true);
            WallFalse.SetActive(false);
            box.enabled = false;
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
