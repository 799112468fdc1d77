/*
 * Chases `target` while it is within `distance` and damages anything with a `Damage` component it
 * bumps into. Health regenerates in steps of `regenRate` every 0.1 s, and the health bar shows
 * only while health is below `maxhealth`. `ChangeHealth` clamps to 0, and exactly 0 triggers
 * death: the enemy deactivates, refills health and pays `givecoins` through `PvECoinsGiver` on
 * "Admod".
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy1 : MonoBehaviour
{
    public float speed = 3f;
    public float distance = 30f;
    public Transform target;
    public Transform respawn;
    public Transform healthBar;
    public GameObject healthBar1;
    public Slider healthFill;
    public Collider2D body;
    public float regenRate = 0.33f;
    private float timer;
    public float damage = 15f;
    public GameObject Spark;
    public float currenthealth;
    public float maxhealth;
    public float givecoins;
    public float heathBarYoffset = 2f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Vector3.Distance(transform.position, target.position) <= distance)
        {
            transform.LookAt(target.position);
            // `LookAt` aims local z at the target, and turning -90 degrees about local y swings
            // local x onto that direction, so the x-only `Translate` moves toward it.
            transform.Rotate(new Vector3(0, -90, 0), Space.Self);
            transform.Translate(new Vector3(speed * Time.deltaTime, 0));
        }
        timer = timer + Time.deltaTime;

        if (currenthealth >= maxhealth)
        {
            healthBar1.SetActive(false);
        }
        if (currenthealth < maxhealth)
        {
            healthBar1.SetActive(true);
        }

        
        // Regeneration skips 0 health, so a clamped 0 from `ChangeHealth` survives to the death
        // check below.
        if(timer >= 0.1f && currenthealth > 0)
        {
            Regenerate(regenRate);
            timer = 0f;
        }

        if (currenthealth == 0)
        {
            gameObject.SetActive(false);
            // Health was 0 here, so this leaves it at exactly `maxhealth`.
            currenthealth = currenthealth + maxhealth;
            PvECoinsGiver pvecoins;
            if (pvecoins = GameObject.Find("Admod").GetComponent<PvECoinsGiver>())
            {
                pvecoins.Update(givecoins);
            }
        }


    }

    public void ChangeHealth(int amount)
    {
        currenthealth = currenthealth + amount;
        // For example, 10 health with amount -15 gives -5, which clamps to 0 and kills.
        currenthealth = Mathf.Clamp(currenthealth, 0, maxhealth);
        healthFill.value = currenthealth / maxhealth;
    }

    private void Regenerate(float regenRate)
    {
        // The cap uses <=, so with max 100 a step from 99.9 reaches 100.23.
        if (currenthealth <= maxhealth)
        {
            currenthealth = currenthealth + regenRate;
            timer = 0.1f;
            healthFill.value = currenthealth / maxhealth;
        }
    }


    void OnCollisionEnter2D(Collision2D other)
    {

        Damage damage;

        if(damage = other.gameObject.GetComponent<Damage>())
        {
            damage.ChangeHealth(-this.damage);
        }

        if (other.gameObject.CompareTag("Player"))
        {
        }
    }

}
