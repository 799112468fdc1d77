/*
 * Tracks health for one object. Start sets a base of 100 and adds 40 to both current and maximum
 * health for each purchased hp flag saved in PlayerPrefs, and adds 0.12 to the regeneration step
 * for each hpr flag. Update then adds regenRate roughly every 0.1 seconds while health is above
 * zero, shows the bar only below full, and deactivates Grasshopper once health is exactly zero.
 * ChangeHealth is the clamped entry point for outside changes. On each 2D collision with an object
 * carrying Damage, that object's ChangeHealth is called once with 0 and once with -4 for every
 * purchased d flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class GrDamage : MonoBehaviour {
    /// <summary>
    /// Static scratch value that every GrDamage instance shares. Each PlayerPrefs read overwrites
    /// it, so it only ever holds the last flag read.
    /// </summary>
    public static float enhancement;
    public Transform healthBar;
    /// <summary>
    /// Shown only while current health is below maximum, and hidden again once health reaches or
    /// passes full.
    /// </summary>
    public GameObject healthBar1;
    /// <summary>
    /// Deactivated from Update when current health is exactly zero.
    /// </summary>
    public GameObject Grasshopper;
    /// <summary>
    /// Receives currenthealth / maxhealth, so it stays in 0..1 while health is within bounds.
    /// </summary>
    public Slider healthFill;
    public Collider2D body;
    /// <summary>
    /// Accumulates frame time between regeneration ticks.
    /// </summary>
    private float timer;
    private float currenthealth;
    private float maxhealth;
    private bool testMode = true;
    /// <summary>
    /// Base amount added on each regeneration tick, before hpr upgrades are applied.
    /// </summary>
    private float regenRate = 0.3f;

    public float heathBarYoffset = 2;

    // Start is called before the first frame update
    void Start () {
        // Both values start equal and every upgrade raises them by the same amount, so the object
        // always begins at full health.
        currenthealth = 100;
        maxhealth = 100;

        //hp upd
        enhancement = PlayerPrefs.GetFloat ("hp1");
        // GetFloat returns 0 for a key that was never saved, so only a stored value of exactly 1
        // counts. Each of hp1 to hp25 adds 40 independently, for example three flags give 100 +
        // 120 = 220, and all 25 give 1100.
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp2");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp3");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp4");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp5");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp6");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp7");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp8");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp9");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp10");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp11");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp12");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp13");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp14");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp15");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp16");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp17");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp18");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp19");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp20");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp21");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp22");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp23");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp24");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }
        enhancement = PlayerPrefs.GetFloat ("hp25");
        if (enhancement == 1) {
            currenthealth += 40;
            maxhealth += 40f;
        }

        //hp reg
        enhancement = PlayerPrefs.GetFloat ("hpr1");
        // Each hpr flag that equals 1 adds 0.12 to the per-tick amount. Two flags give 0.3 + 0.24
        // = 0.54, and all 25 give 3.3.
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr2");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr3");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr4");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr5");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr6");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr7");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr8");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr9");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr10");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr11");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr12");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr13");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr14");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr15");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr16");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr17");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
        enhancement = PlayerPrefs.GetFloat ("hpr18");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
                enhancement = PlayerPrefs.GetFloat ("hpr19");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
                enhancement = PlayerPrefs.GetFloat ("hpr20");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
                enhancement = PlayerPrefs.GetFloat ("hpr21");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
                enhancement = PlayerPrefs.GetFloat ("hpr22");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
                enhancement = PlayerPrefs.GetFloat ("hpr23");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
                enhancement = PlayerPrefs.GetFloat ("hpr24");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }
                enhancement = PlayerPrefs.GetFloat ("hpr25");
        if (enhancement == 1) {
            regenRate += 0.12f;
        }


    }

    // Update is called once per frame
    void Update () {

        // Uses frame time, so the regeneration pace does not depend on the frame rate, apart from
        // ticks being limited to one per frame.
        timer += Time.deltaTime;

        // These two opposite checks make sure exactly one bar state is set every frame.
        if (currenthealth >= maxhealth) {
            healthBar1.SetActive (false);
        }
        if (currenthealth < maxhealth) {
            healthBar1.SetActive (true);
        }
        // The timer is set to zero rather than reduced by 0.1, so leftover time is dropped. At 60
        // fps, a tick needs about six or seven frames. A health of zero blocks regeneration, so a
        // defeated object stays at zero.
        if (timer >= 0.1 && currenthealth > 0) {
            Regenerate (regenRate);
            timer = 0;

        }
         // An exact comparison is enough here because ChangeHealth clamps damage to 0, and
         // regeneration only runs while health is above 0.
         if(currenthealth==0) {
           Grasshopper.SetActive(false);
        }
    }
    /// <summary>
    /// The parameter hides the field of the same name; Update passes the field in.
    /// </summary>
    private void Regenerate (float regenRate) {
        // The check happens before the addition, so health can end up past the maximum by up to
        // one step. For example, 99.9 + 0.3 = 100.2, after which further ticks are skipped until
        // damage brings health back below the maximum.
        if (currenthealth <= maxhealth) {
            currenthealth = currenthealth + regenRate;
            timer = 0.1f;
            // The fill is only written here and in ChangeHealth, not in Start.
            healthFill.value = currenthealth / maxhealth;
        }
    }

    /// <summary>
    /// Negative amounts deal damage and positive amounts heal. The result is clamped to
    /// 0..maxhealth, which also trims any overshoot left by Regenerate. For example, 30 with -40
    /// gives 0, and the next Update then deactivates Grasshopper.
    /// </summary>
    public void ChangeHealth (float amount) {
        currenthealth += amount;
        currenthealth = Mathf.Clamp (currenthealth, 0, maxhealth);
        healthFill.value = currenthealth / maxhealth;
    }
    /// <summary>
    /// Upgrade flags are read again on every contact, so each hit uses whatever flags are saved at
    /// that moment.
    /// </summary>
    private void OnCollisionEnter2D (Collision2D other) {
        Damage enemy;

        // Assigns the component and tests it using Unity's object-to-bool conversion, which is
        // false when the other object has no Damage component.
        if (enemy = other.gameObject.GetComponent<Damage> ()) {
            // Called on every qualifying contact, before any upgrade damage is applied.
            enemy.ChangeHealth (0);
        } else {
            return;
        }
        // Each d flag that equals 1 makes a separate -4 call. Five flags give five calls totalling
        // -20, all 25 give -100, and with none set only the 0 call happens.
        enhancement = PlayerPrefs.GetFloat ("d1");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d2");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d3");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d4");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d5");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d6");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d7");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d8");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d9");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d10");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d11");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d12");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d13");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d14");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d15");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d16");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d17");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d18");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d19");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d20");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d21");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d22");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d23");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d24");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
        enhancement = PlayerPrefs.GetFloat ("d25");
        if (enhancement == 1) {
            enemy.ChangeHealth (-4);
        }
    }
}
