/*
 * Loads purchased upgrade flags from PlayerPrefs once at startup and turns them into five stat
 * totals that are written to UI labels every frame. Start walks five groups of 25 keys each (hp,
 * hpr, r, d and sp, each followed by 1 to 25). For every key whose stored float equals exactly 1,
 * it adds that tier's bonus to the matching field. Update then formats those fields into the
 * serialized Text labels. The fields change only in Start, so upgrades saved after Start has run
 * appear only when the component starts again.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatsShow : MonoBehaviour {

    /// <summary>
    /// Labels that Update fills every frame. Each of the five must be assigned in the Inspector,
    /// because Update writes to all of them without a null check.
    /// </summary>
    [SerializeField]
    private Text Health;
    [SerializeField]
    private Text Regen;
    [SerializeField]
    private Text Resist;
    [SerializeField]
    private Text Damage;
    [SerializeField]
    private Text Speed;
    /// <summary>
    /// Base that each resistance tier's fraction is multiplied by. At 100, a tier's fraction
    /// becomes percentage points directly, so a factor of 0.2 adds 20 to damagefin.
    /// </summary>
    private float damage = 100f;
    /// <summary>
    /// Resistance total, shown with a % sign. It starts at 0 and grows only through the r1 to r25
    /// tiers.
    /// </summary>
    private float damagefin;
    /// <summary>
    /// Displayed health: 100 plus 40 for each owned hp tier.
    /// </summary>
    private float maxhealth = 100f;
    /// <summary>
    /// Holds the value most recently read from PlayerPrefs. Being public static, one copy is shared
    /// by every StatsShow instance and by any other code. After Start it holds the value read for
    /// sp25.
    /// </summary>
    public static float enhancement;
    /// <summary>
    /// Starts at 0 and gains 40 for each owned hp tier, alongside maxhealth. Update does not
    /// display it.
    /// </summary>
    private float currenthealth;
    /// <summary>
    /// Base regeneration of 3, which each owned hpr tier raises by 1.2.
    /// </summary>
    private float regenRate = 3f;
    /// <summary>
    /// Starts at 0. Each owned d tier adds 4.
    /// </summary>
    private float chardamage;
    /// <summary>
    /// Base speed of 10. Each owned sp tier adds 0.5, and Start multiplies the total by 10 at the
    /// end to get the displayed percentage.
    /// </summary>
    private float m_MaxSpeed = 10f; 


    /// <summary>
    /// Reads every upgrade key once. Each group touches only its own field, so the groups' order
    /// does not matter. Within the speed group, the final multiply must come after all 25
    /// additions.
    /// </summary>
    void Start () {

        
        // PlayerPrefs.GetFloat returns 0 for a key that was never saved, so an unset tier counts
        // as not owned.
        enhancement = PlayerPrefs.GetFloat("hp1");
        // Only a stored value of exactly 1 grants the bonus; 0, 2 or 0.5 leave the stats
        // unchanged. Tiers are checked independently, so owning hp3 without hp1 or hp2 still adds
        // 40.
        if (enhancement == 1)
        {

            // Each owned tier raises current and maximum health by the same 40.
            currenthealth += 40;
            maxhealth += 40;
        }

        enhancement = PlayerPrefs.GetFloat("hp2");
        if (enhancement == 1)
        {
            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp3");
        if (enhancement == 1)
        {

            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp4");
        if (enhancement == 1)
        {

            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp5");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp6");
        if (enhancement == 1)
        {

            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp7");
        if (enhancement == 1)
        {

            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp8");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp9");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp10");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }

        enhancement = PlayerPrefs.GetFloat("hp11");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp12");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp13");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp14");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp15");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }

        enhancement = PlayerPrefs.GetFloat("hp16");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp17");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp18");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp19");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp20");
        if (enhancement == 1)
        {
            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp21");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp22");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp23");
        if (enhancement == 1)
        {

            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp24");
        if (enhancement == 1)
        {


            currenthealth += 40;
            maxhealth += 40;
        }
        enhancement = PlayerPrefs.GetFloat("hp25");
        if (enhancement == 1)
        {


            currenthealth += 40;
            // With all 25 hp tiers owned, maxhealth reaches 100 + 25 × 40 = 1100, shown as "1100".
            maxhealth += 40;
        }

        ////health regen////
        enhancement = PlayerPrefs.GetFloat("hpr1");
        // Each owned hpr tier adds a flat 1.2. With 5 tiers the rate is 3 + 5 × 1.2 = 9, shown as
        // "9.0"; all 25 tiers give 33.
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr2");
        if (enhancement == 1)
        {
            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr3");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr4");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr5");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr6");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr7");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr8");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }

        enhancement = PlayerPrefs.GetFloat("hpr9");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr10");
        if (enhancement == 1)
        {
            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr11");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr12");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr13");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr14");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr15");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }

        enhancement = PlayerPrefs.GetFloat("hpr16");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr17");
        if (enhancement == 1)
        {
            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr18");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr19");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr20");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr21");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr22");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }

        enhancement = PlayerPrefs.GetFloat("hpr23");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr24");
        if (enhancement == 1)
        {
            regenRate += 1.2f;
        }
        enhancement = PlayerPrefs.GetFloat("hpr25");
        if (enhancement == 1)
        {

            regenRate += 1.2f;
        }

        //damage resistance//
        enhancement = PlayerPrefs.GetFloat("r1");
        if (enhancement == 1)
        {

            // Resistance tiers add a fraction of damage rather than a flat amount. r1 adds 100 ×
            // 0.2 = 20 points, so owning only r1 shows "20.0%".
            damagefin += damage*0.2f; ;
        }
        enhancement = PlayerPrefs.GetFloat("r2");
        if (enhancement == 1)
        {

            // Each factor is about 0.8 times the one before (0.2, 0.16, 0.128, 0.1024, and so on),
            // written out as rounded constants. Owning r1 and r2 gives 20 + 16 = 36, shown as
            // "36.0%".
            damagefin += damage * 0.16f;
        }
        enhancement = PlayerPrefs.GetFloat("r3");
        if (enhancement == 1)
        {

            damagefin += damage * 0.128f;
        }
        enhancement = PlayerPrefs.GetFloat("r4");
        if (enhancement == 1)
        {

            damagefin += damage * 0.1024f;
        }
        enhancement = PlayerPrefs.GetFloat("r5");
        if (enhancement == 1)
        {

            damagefin += damage * 0.08192f;
        }
        enhancement = PlayerPrefs.GetFloat("r6");
        if (enhancement == 1)
        {

            damagefin += damage * 0.0655f;
        }
        enhancement = PlayerPrefs.GetFloat("r7");
        if (enhancement == 1)
        {

            damagefin += damage * 0.0524f;
        }
        enhancement = PlayerPrefs.GetFloat("r8");
        if (enhancement == 1)
        {

            damagefin += damage * 0.04192f;
        }
        enhancement = PlayerPrefs.GetFloat("r9");
        if (enhancement == 1)
        {

            damagefin += damage * 0.0335f;
        }
        enhancement = PlayerPrefs.GetFloat("r10");
        if (enhancement == 1)
        {

            damagefin += damage * 0.02682f;
        }
        enhancement = PlayerPrefs.GetFloat("r11");
        if (enhancement == 1)
        {

            damagefin += damage * 0.021456f;
        }
        enhancement = PlayerPrefs.GetFloat("r12");
        if (enhancement == 1)
        {

            damagefin += damage * 0.0171648f;
        }
        enhancement = PlayerPrefs.GetFloat("r13");
        if (enhancement == 1)
        {

            damagefin += damage * 0.01373184f;
        }
        enhancement = PlayerPrefs.GetFloat("r14");
        if (enhancement == 1)
        {

            damagefin += damage * 0.0109854f;
        }
        enhancement = PlayerPrefs.GetFloat("r15");
        if (enhancement == 1)
        {

            damagefin += damage * 0.00878837f;
        }
        enhancement = PlayerPrefs.GetFloat("r16");
        if (enhancement == 1)
        {

            damagefin += damage * 0.0070307f;
        }
        enhancement = PlayerPrefs.GetFloat("r17");
        if (enhancement == 1)
        {

            damagefin += damage * 0.00562456f;
        }
        enhancement = PlayerPrefs.GetFloat("r18");
        if (enhancement == 1)
        {

            damagefin += damage * 0.00449964f;
        }
        enhancement = PlayerPrefs.GetFloat("r19");
        if (enhancement == 1)
        {

            damagefin += damage * 0.00359971f;
        }
        enhancement = PlayerPrefs.GetFloat("r20");
        if (enhancement == 1)
        {

            damagefin += damage * 0.0028797f;
        }
        enhancement = PlayerPrefs.GetFloat("r21");
        if (enhancement == 1)
        {

            damagefin += damage * 0.0023038f;
        }
        enhancement = PlayerPrefs.GetFloat("r22");
        if (enhancement == 1)
        {

            damagefin += damage * 0.001843f;
        }
        enhancement = PlayerPrefs.GetFloat("r23");
        if (enhancement == 1)
        {

            damagefin += damage * 0.001474f;
        }
        enhancement = PlayerPrefs.GetFloat("r24");
        if (enhancement == 1)
        {

            damagefin += damage * 0.001179f;
        }
        enhancement = PlayerPrefs.GetFloat("r25");
        if (enhancement == 1)
        {

            // Because the factors shrink geometrically, all 25 tiers together add about 1 − 0.8^25
            // ≈ 0.996 of damage. The displayed resistance therefore tops out near 99.6% and stays
            // below 100%.
            damagefin += damage * 0.0009436f;
        }

        /////damage stats////
        enhancement = PlayerPrefs.GetFloat("d1");
        // Damage upgrades are flat: each owned d tier adds 4 to a base of 0, so all 25 tiers give
        // 100.
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d2");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d3");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d4");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }

        enhancement = PlayerPrefs.GetFloat("d5");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d6");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d7");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d8");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d9");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }

        enhancement = PlayerPrefs.GetFloat("d10");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d11");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d12");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d13");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }

        enhancement = PlayerPrefs.GetFloat("d14");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d15");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d16");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d17");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d18");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }

        enhancement = PlayerPrefs.GetFloat("d19");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d20");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d21");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d22");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }

        enhancement = PlayerPrefs.GetFloat("d23");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d24");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }
        enhancement = PlayerPrefs.GetFloat("d25");
        if (enhancement == 1)
        {

            chardamage += 4f;
        }

        //////speed stat///

        enhancement = PlayerPrefs.GetFloat("sp1");
        // Each speed tier adds 0.5 to the base of 10 before the final scaling.
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp2");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp3");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp4");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp5");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }

        enhancement = PlayerPrefs.GetFloat("sp6");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp7");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp8");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp9");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp10");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }

        enhancement = PlayerPrefs.GetFloat("sp11");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp12");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp13");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp14");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp15");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }

        enhancement = PlayerPrefs.GetFloat("sp16");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp17");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp18");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp19");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp20");
        if (enhancement == 1)
        {
            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp21");
        if (enhancement == 1)
        {
            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp22");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp23");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp24");
        if (enhancement == 1)
        {

            m_MaxSpeed += 0.5f;
        }
        enhancement = PlayerPrefs.GetFloat("sp25");
        // Unlike the other tiers, this if has no braces. It still guards only the single addition
        // below, so the multiply after it runs whether or not sp25 is owned.
        if (enhancement == 1)
            m_MaxSpeed += 0.5f;

        // Turns the speed total into a percentage. With no tiers, 10 × 10 = 100, shown as "100%";
        // with 4 tiers, (10 + 2) × 10 = 120; with all 25, 22.5 × 10 = 225. This line must stay
        // after every sp addition, or later tiers would add 0.5 points instead of 5.
        m_MaxSpeed *= 10;

    }

	/// <summary>
	/// Rewrites all five labels every frame from the fields Start computed. Nothing here changes
	/// those fields, so the text stays the same until Start runs again.
	/// </summary>
	void Update () {

        // Shows maxhealth, not currenthealth. F0 rounds to a whole number.
        Health.text = maxhealth.ToString("F0");
        Regen.text = regenRate.ToString("F1");
        // F1 keeps one decimal, so sums such as 36 display as "36.0". The % sign is appended
        // because damagefin is already in percentage points.
        Resist.text = damagefin.ToString("F1")+"%";
        // F0 suits chardamage, which is always a multiple of 4.
        Damage.text = chardamage.ToString("F0");
        // F0 drops decimals from the scaled speed. Since each tier adds exactly 5 after scaling,
        // the value is always a whole number anyway.
        Speed.text =  m_MaxSpeed.ToString("F0") + "%";
    }
}
