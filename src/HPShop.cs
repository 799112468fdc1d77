/*
 * Sells 25 one-time health upgrades for the coin balance kept in PlayerPrefs. Start loads the
 * balance once into moneyAmount, and from then on the buy methods change that copy and write it
 * back. Each frame, Update shows the balance and rereads every ownership flag. For each upgrade it
 * enables the button only when the balance reaches that upgrade's price and the flag is 0, and it
 * shows "Sold" and hides the button when the flag is 1. The buy methods, exitShop and reset are
 * public so UI events can call them; reset zeroes the balance and erases every saved key.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Shop for 25 one-time health upgrades. Each is owned when PlayerPrefs "hp1".."hp25" holds 1, and
/// a missing key reads 0, meaning not owned. Each buy saves the spent balance to "Coins" with the
/// flag.
/// </summary>
public class HPShop : MonoBehaviour
{
    /// <summary>
    /// Update rewrites this label every frame from moneyAmount, so the shown balance follows a
    /// purchase within one frame without the buy methods touching it.
    /// </summary>
    public Text money;

    /// <summary>
    /// This is the working balance. The buy methods deduct from it and save it to PlayerPrefs
    /// "Coins".
    /// </summary>
    private float moneyAmount;

    /// <summary>
    /// Each field holds the ownership flag last read by Update, one per upgrade. Each is
    /// overwritten from PlayerPrefs before it is used on every frame and is read nowhere else, so
    /// these fields carry no state from one frame to the next.
    /// </summary>
    private float hp1,
        hp2,
        hp3,
        hp4,
        hp5,
        hp6,
        hp7,
        hp8,
        hp9,
        hp10,
        hp11,
        hp12,
        hp13,
        hp14,
        hp15,
        hp16,
        hp17,
        hp18,
        hp19,
        hp20,
        hp21,
        hp22,
        hp23,
        hp24,
        hp25;

    /// <summary>
    /// These are the price labels, one per upgrade. Reset writes the price numbers into them, and
    /// ownership replaces the text with "Sold".
    /// </summary>
    public Text price1,
        price2,
        price3,
        price4,
        price5,
        price6,
        price7,
        price8,
        price9,
        price10,
        price11,
        price12,
        price13,
        price14,
        price15,
        price16,
        price17,
        price18,
        price19,
        price20,
        price21,
        price22,
        price23,
        price24,
        price25;

    /// <summary>
    /// These are the buy buttons, one per upgrade and paired by number with buyN. Update drives
    /// their interactable state, and ownership deactivates their GameObjects.
    /// </summary>
    public Button buyButton1,
        buyButton2,
        buyButton3,
        buyButton4,
        buyButton5,
        buyButton6,
        buyButton7,
        buyButton8,
        buyButton9,
        buyButton10,
        buyButton11,
        buyButton12,
        buyButton13,
        buyButton14,
        buyButton15,
        buyButton16,
        buyButton17,
        buyButton18,
        buyButton19,
        buyButton20,
        buyButton21,
        buyButton22,
        buyButton23,
        buyButton24,
        buyButton25;

    // Use this for initialization
    void Start()
    {
        // GetFloat returns 0 when "Coins" was never saved, so a first run starts at a balance of 0
        // and every button stays non-interactable, since the cheapest price is 25.
        moneyAmount = PlayerPrefs.GetFloat("Coins");
    }

    // Update is called once per frame
    void Update()
    {
        // "F0" prints no decimals and rounds to the nearest whole number, so a balance of 1234.6
        // shows as "1235".
        money.text = moneyAmount.ToString("F0");

        // The flag is reread on every frame, so a change to "hp1" in PlayerPrefs shows up here on
        // the next frame.
        hp1 = PlayerPrefs.GetFloat("hp1");

        // Both tests must hold. With a balance of 30, upgrade 1 (25) is clickable while upgrade 2
        // (50) is not; once hp1 is 1, the button is disabled whatever the balance.
        if (moneyAmount >= 25 && hp1 == 0)
        {
            buyButton1.interactable = true;
        }
        else
        {
            buyButton1.interactable = false;
        }

        // hp1 is compared for exact equality, so only a stored 1 counts as owned. A flag holding
        // any other nonzero value fails both this test and the enable test above, leaving the
        // button visible but disabled.
        if (hp1 == 1)
        {
            price1.text = "Sold";
            // Nothing in Update reactivates a hidden button, so it stays hidden even if the flag
            // later reads 0 again.
            buyButton1.gameObject.SetActive(false);
        }

        hp2 = PlayerPrefs.GetFloat("hp2");

        if (moneyAmount >= 50 && hp2 == 0)
        {
            buyButton2.interactable = true;
        }
        else
        {
            buyButton2.interactable = false;
        }

        if (hp2 == 1)
        {
            price2.text = "Sold";
            buyButton2.gameObject.SetActive(false);
        }

        hp3 = PlayerPrefs.GetFloat("hp3");

        if (moneyAmount >= 100 && hp3 == 0)
        {
            buyButton3.interactable = true;
        }
        else
        {
            buyButton3.interactable = false;
        }

        if (hp3 == 1)
        {
            price3.text = "Sold";
            buyButton3.gameObject.SetActive(false);
        }

        hp4 = PlayerPrefs.GetFloat("hp4");

        if (moneyAmount >= 200 && hp4 == 0)
        {
            buyButton4.interactable = true;
        }
        else
        {
            buyButton4.interactable = false;
        }

        if (hp4 == 1)
        {
            price4.text = "Sold";
            buyButton4.gameObject.SetActive(false);
        }

        hp5 = PlayerPrefs.GetFloat("hp5");

        // From upgrade 6 on, the prices are 1000, 1500 and 2000, then rise by 1000 from 3000 for
        // upgrade 9 up to 18000 for upgrade 24.
        if (moneyAmount >= 500 && hp5 == 0)
        {
            buyButton5.interactable = true;
        }
        else
        {
            buyButton5.interactable = false;
        }

        if (hp5 == 1)
        {
            price5.text = "Sold";
            buyButton5.gameObject.SetActive(false);
        }

        hp6 = PlayerPrefs.GetFloat("hp6");

        if (moneyAmount >= 1000 && hp6 == 0)
        {
            buyButton6.interactable = true;
        }
        else
        {
            buyButton6.interactable = false;
        }

        if (hp6 == 1)
        {
            price6.text = "Sold";
            buyButton6.gameObject.SetActive(false);
        }

        hp7 = PlayerPrefs.GetFloat("hp7");

        if (moneyAmount >= 1500 && hp7 == 0)
        {
            buyButton7.interactable = true;
        }
        else
        {
            buyButton7.interactable = false;
        }

        if (hp7 == 1)
        {
            price7.text = "Sold";
            buyButton7.gameObject.SetActive(false);
        }

        hp8 = PlayerPrefs.GetFloat("hp8");

        // With a balance of 2500, every unowned upgrade up to this one (price 2000) is enabled,
        // while upgrade 9 at 3000 and everything above it stay disabled.
        if (moneyAmount >= 2000 && hp8 == 0)
        {
            buyButton8.interactable = true;
        }
        else
        {
            buyButton8.interactable = false;
        }

        if (hp8 == 1)
        {
            price8.text = "Sold";
            buyButton8.gameObject.SetActive(false);
        }

        hp9 = PlayerPrefs.GetFloat("hp9");

        if (moneyAmount >= 3000 && hp9 == 0)
        {
            buyButton9.interactable = true;
        }
        else
        {
            buyButton9.interactable = false;
        }

        if (hp9 == 1)
        {
            price9.text = "Sold";
            buyButton9.gameObject.SetActive(false);
        }

        hp10 = PlayerPrefs.GetFloat("hp10");

        if (moneyAmount >= 4000 && hp10 == 0)
        {
            buyButton10.interactable = true;
        }
        else
        {
            buyButton10.interactable = false;
        }

        if (hp10 == 1)
        {
            price10.text = "Sold";
            buyButton10.gameObject.SetActive(false);
        }

        hp11 = PlayerPrefs.GetFloat("hp11");

        if (moneyAmount >= 5000 && hp11 == 0)
        {
            buyButton11.interactable = true;
        }
        else
        {
            buyButton11.interactable = false;
        }

        if (hp11 == 1)
        {
            price11.text = "Sold";
            buyButton11.gameObject.SetActive(false);
        }

        hp12 = PlayerPrefs.GetFloat("hp12");

        if (moneyAmount >= 6000 && hp12 == 0)
        {
            buyButton12.interactable = true;
        }
        else
        {
            buyButton12.interactable = false;
        }

        if (hp12 == 1)
        {
            price12.text = "Sold";
            buyButton12.gameObject.SetActive(false);
        }

        hp13 = PlayerPrefs.GetFloat("hp13");

        if (moneyAmount >= 7000 && hp13 == 0)
        {
            buyButton13.interactable = true;
        }
        else
        {
            buyButton13.interactable = false;
        }

        if (hp13 == 1)
        {
            price13.text = "Sold";
            buyButton13.gameObject.SetActive(false);
        }

        hp14 = PlayerPrefs.GetFloat("hp14");

        if (moneyAmount >= 8000 && hp14 == 0)
        {
            buyButton14.interactable = true;
        }
        else
        {
            buyButton14.interactable = false;
        }

        if (hp14 == 1)
        {
            price14.text = "Sold";
            buyButton14.gameObject.SetActive(false);
        }

        hp15 = PlayerPrefs.GetFloat("hp15");

        if (moneyAmount >= 9000 && hp15 == 0)
        {
            buyButton15.interactable = true;
        }
        else
        {
            buyButton15.interactable = false;
        }

        if (hp15 == 1)
        {
            price15.text = "Sold";
            buyButton15.gameObject.SetActive(false);
        }

        // The thresholds go past 9999, so the labels and the "F0" balance show five digits from
        // here on.
        hp16 = PlayerPrefs.GetFloat("hp16");

        if (moneyAmount >= 10000 && hp16 == 0)
        {
            buyButton16.interactable = true;
        }
        else
        {
            buyButton16.interactable = false;
        }

        if (hp16 == 1)
        {
            price16.text = "Sold";
            buyButton16.gameObject.SetActive(false);
        }

        hp17 = PlayerPrefs.GetFloat("hp17");

        if (moneyAmount >= 11000 && hp17 == 0)
        {
            buyButton17.interactable = true;
        }
        else
        {
            buyButton17.interactable = false;
        }

        if (hp17 == 1)
        {
            price17.text = "Sold";
            buyButton17.gameObject.SetActive(false);
        }

        hp18 = PlayerPrefs.GetFloat("hp18");

        if (moneyAmount >= 12000 && hp18 == 0)
        {
            buyButton18.interactable = true;
        }
        else
        {
            buyButton18.interactable = false;
        }

        if (hp18 == 1)
        {
            price18.text = "Sold";
            buyButton18.gameObject.SetActive(false);
        }

        hp19 = PlayerPrefs.GetFloat("hp19");

        if (moneyAmount >= 13000 && hp19 == 0)
        {
            buyButton19.interactable = true;
        }
        else
        {
            buyButton19.interactable = false;
        }

        if (hp19 == 1)
        {
            price19.text = "Sold";
            buyButton19.gameObject.SetActive(false);
        }

        hp20 = PlayerPrefs.GetFloat("hp20");

        if (moneyAmount >= 14000 && hp20 == 0)
        {
            buyButton20.interactable = true;
        }
        else
        {
            buyButton20.interactable = false;
        }

        if (hp20 == 1)
        {
            price20.text = "Sold";
            buyButton20.gameObject.SetActive(false);
        }

        hp21 = PlayerPrefs.GetFloat("hp21");

        if (moneyAmount >= 15000 && hp21 == 0)
        {
            buyButton21.interactable = true;
        }
        else
        {
            buyButton21.interactable = false;
        }

        if (hp21 == 1)
        {
            price21.text = "Sold";
            buyButton21.gameObject.SetActive(false);
        }

        hp22 = PlayerPrefs.GetFloat("hp22");

        if (moneyAmount >= 16000 && hp22 == 0)
        {
            buyButton22.interactable = true;
        }
        else
        {
            buyButton22.interactable = false;
        }

        if (hp22 == 1)
        {
            price22.text = "Sold";
            buyButton22.gameObject.SetActive(false);
        }

        hp23 = PlayerPrefs.GetFloat("hp23");

        if (moneyAmount >= 17000 && hp23 == 0)
        {
            buyButton23.interactable = true;
        }
        else
        {
            buyButton23.interactable = false;
        }

        if (hp23 == 1)
        {
            price23.text = "Sold";
            buyButton23.gameObject.SetActive(false);
        }

        hp24 = PlayerPrefs.GetFloat("hp24");

        if (moneyAmount >= 18000 && hp24 == 0)
        {
            buyButton24.interactable = true;
        }
        else
        {
            buyButton24.interactable = false;
        }

        if (hp24 == 1)
        {
            price24.text = "Sold";
            buyButton24.gameObject.SetActive(false);
        }

        hp25 = PlayerPrefs.GetFloat("hp25");

        // The last threshold is 20000 rather than 19000. It matches the charge in buy25 and the
        // label reset writes.
        if (moneyAmount >= 20000 && hp25 == 0)
        {
            buyButton25.interactable = true;
        }
        else
        {
            buyButton25.interactable = false;
        }

        if (hp25 == 1)
        {
            price25.text = "Sold";
            buyButton25.gameObject.SetActive(false);
        }
    }

    public void buy1()
    {
        // For example, a balance of 120 becomes 95. On the next frame, Update keeps upgrade 2 (50)
        // enabled but disables upgrade 3 (100).
        moneyAmount = moneyAmount - 25;
        // Ownership and the lower balance are saved at once, so leaving the shop any other way
        // keeps both.
        PlayerPrefs.SetFloat("hp1", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        // The label and the hidden button take effect at once here. Update would reach the same
        // state on the next frame from the saved flag.
        price1.text = "Sold";

        buyButton1.gameObject.SetActive(false);
    }

    public void buy2()
    {
        // Affordability is tested in Update, which enables buyButton2 only when moneyAmount >= 50
        // and hp2 == 0 on the latest frame.
        moneyAmount = moneyAmount - 50;
        PlayerPrefs.SetFloat("hp2", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price2.text = "Sold";

        buyButton2.gameObject.SetActive(false);
    }

    public void buy3()
    {
        // For example, from 120 a purchase here leaves 20. Both upgrade 1 (25) and upgrade 2 (50)
        // then become disabled on the next frame.
        moneyAmount = moneyAmount - 100;
        PlayerPrefs.SetFloat("hp3", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price3.text = "Sold";

        buyButton3.gameObject.SetActive(false);
    }

    public void buy4()
    {
        moneyAmount = moneyAmount - 200;
        PlayerPrefs.SetFloat("hp4", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price4.text = "Sold";

        buyButton4.gameObject.SetActive(false);
    }

    public void buy5()
    {
        moneyAmount = moneyAmount - 500;
        PlayerPrefs.SetFloat("hp5", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price5.text = "Sold";

        buyButton5.gameObject.SetActive(false);
    }

    public void buy6()
    {
        moneyAmount = moneyAmount - 1000;
        PlayerPrefs.SetFloat("hp6", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price6.text = "Sold";

        buyButton6.gameObject.SetActive(false);
    }

    public void buy7()
    {
        // The charge of 1500 must equal Update's threshold for hp7 and the label reset writes.
        // Otherwise the shown price, the enable test and the amount taken disagree.
        moneyAmount = moneyAmount - 1500;
        PlayerPrefs.SetFloat("hp7", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price7.text = "Sold";

        buyButton7.gameObject.SetActive(false);
    }

    public void buy8()
    {
        moneyAmount = moneyAmount - 2000;
        PlayerPrefs.SetFloat("hp8", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price8.text = "Sold";

        buyButton8.gameObject.SetActive(false);
    }

    public void buy9()
    {
        moneyAmount = moneyAmount - 3000;
        PlayerPrefs.SetFloat("hp9", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price9.text = "Sold";

        buyButton9.gameObject.SetActive(false);
    }

    public void buy10()
    {
        moneyAmount = moneyAmount - 4000;
        PlayerPrefs.SetFloat("hp10", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price10.text = "Sold";

        buyButton10.gameObject.SetActive(false);
    }

    public void buy11()
    {
        moneyAmount = moneyAmount - 5000;
        PlayerPrefs.SetFloat("hp11", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price11.text = "Sold";

        buyButton11.gameObject.SetActive(false);
    }

    public void buy12()
    {
        moneyAmount = moneyAmount - 6000;
        PlayerPrefs.SetFloat("hp12", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price12.text = "Sold";

        buyButton12.gameObject.SetActive(false);
    }

    public void buy13()
    {
        moneyAmount = moneyAmount - 7000;
        PlayerPrefs.SetFloat("hp13", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price13.text = "Sold";

        buyButton13.gameObject.SetActive(false);
    }

    public void buy14()
    {
        moneyAmount = moneyAmount - 8000;
        PlayerPrefs.SetFloat("hp14", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price14.text = "Sold";

        buyButton14.gameObject.SetActive(false);
    }

    public void buy15()
    {
        moneyAmount = moneyAmount - 9000;
        PlayerPrefs.SetFloat("hp15", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price15.text = "Sold";

        buyButton15.gameObject.SetActive(false);
    }

    public void buy16()
    {
        // The charge here, 10000, must stay in step with Update's threshold for hp16 and with
        // reset's label.
        moneyAmount = moneyAmount - 10000;
        PlayerPrefs.SetFloat("hp16", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price16.text = "Sold";

        buyButton16.gameObject.SetActive(false);
    }

    public void buy17()
    {
        moneyAmount = moneyAmount - 11000;
        PlayerPrefs.SetFloat("hp17", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price17.text = "Sold";

        buyButton17.gameObject.SetActive(false);
    }

    public void buy18()
    {
        moneyAmount = moneyAmount - 12000;
        PlayerPrefs.SetFloat("hp18", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price18.text = "Sold";

        buyButton18.gameObject.SetActive(false);
    }

    public void buy19()
    {
        moneyAmount = moneyAmount - 13000;
        PlayerPrefs.SetFloat("hp19", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price19.text = "Sold";

        buyButton19.gameObject.SetActive(false);
    }

    public void buy20()
    {
        moneyAmount = moneyAmount - 14000;
        PlayerPrefs.SetFloat("hp20", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price20.text = "Sold";

        buyButton20.gameObject.SetActive(false);
    }

    public void buy21()
    {
        moneyAmount = moneyAmount - 15000;
        PlayerPrefs.SetFloat("hp21", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price21.text = "Sold";

        buyButton21.gameObject.SetActive(false);
    }

    public void buy22()
    {
        moneyAmount = moneyAmount - 16000;
        PlayerPrefs.SetFloat("hp22", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price22.text = "Sold";

        buyButton22.gameObject.SetActive(false);
    }

    public void buy23()
    {
        moneyAmount = moneyAmount - 17000;
        PlayerPrefs.SetFloat("hp23", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price23.text = "Sold";

        buyButton23.gameObject.SetActive(false);
    }

    public void buy24()
    {
        moneyAmount = moneyAmount - 18000;
        PlayerPrefs.SetFloat("hp24", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price24.text = "Sold";

        buyButton24.gameObject.SetActive(false);
    }

    public void buy25()
    {
        // The charge of 20000 matches Update's threshold for hp25 and the "20000" label in reset.
        moneyAmount = moneyAmount - 20000;
        PlayerPrefs.SetFloat("hp25", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price25.text = "Sold";

        buyButton25.gameObject.SetActive(false);
    }

    public void exitShop()
    {
        // After reset, DeleteAll has removed "Coins", and this write stores the zeroed balance
        // again before leaving. After a purchase, it writes the same value the buy method already
        // saved.
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        // Loading "MainShop" by name replaces the current scene, which destroys this component.
        // The scene must be in the build settings.
        SceneManager.LoadScene("MainShop");
    }

    public void reset()
    {
        // At a balance of 0, every buy button becomes non-interactable from the next frame,
        // because the cheapest threshold is 25.
        moneyAmount = 0;

        // buyButton1 is made active again. After the DeleteAll below, Update reads hp1 as 0, so it
        // does not hide the button again.
        buyButton1.gameObject.SetActive(true);

        // These labels repeat the thresholds in Update and the charges in the buy methods, so a
        // price change must be made in all three places.
        price1.text = "25";
        price2.text = "50";
        price3.text = "100";
        price4.text = "200";
        price5.text = "500";
        price6.text = "1000";
        price7.text = "1500";
        price8.text = "2000";
        price9.text = "3000";
        price10.text = "4000";
        price11.text = "5000";
        price12.text = "6000";
        price13.text = "7000";
        price14.text = "8000";
        price15.text = "9000";
        price16.text = "10000";
        price17.text = "11000";
        price18.text = "12000";
        price19.text = "13000";
        price20.text = "14000";
        price21.text = "15000";
        price22.text = "16000";
        price23.text = "17000";
        price24.text = "18000";
        price25.text = "20000";

        // DeleteAll removes every PlayerPrefs key, not just this shop's. The "hp" flags, "Coins"
        // and "Score" (read by MScore) are all erased, so each later GetFloat on them returns 0.
        PlayerPrefs.DeleteAll();
    }
}
