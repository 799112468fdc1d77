/*
 * Runs a shop of 25 one-time items priced from 25 to 20000 coins. Start loads the coin balance
 * from PlayerPrefs. Every frame, Update rereads each item's saved flag: a button is clickable only
 * while its flag is 0 and the balance covers its price, and it is hidden once the flag is 1. Each
 * buyN handler subtracts its price, saves the flag and the balance, and hides its button. exitShop
 * saves the balance and loads the MainShop scene, while reset zeroes the balance, deletes all
 * saved preferences and writes the price labels back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Shop with 25 upgrades. Each upgrade N is sold when PlayerPrefs key "spN" holds 1. The coin
/// balance lives in moneyAmount and is written to "Coins" by each buy and by exitShop.
/// </summary>
public class SpeedShop : MonoBehaviour
{
    /// <summary>
    /// Shows the in-memory balance rounded to whole coins, and Update rewrites it every frame, so a
    /// purchase shows up on the next frame.
    /// </summary>
    public Text money;

    /// <summary>
    /// One label per item, matched by number to the buttons and the spN keys. Update and buyN
    /// overwrite a label with Sold, and reset writes the numeric prices back.
    /// </summary>
    public Text price1, price2, price3, price4, price5, price6, price7, price8, price9, price10, price11, price12, price13, price14, price15;

    public Text price16, price17, price18, price19, price20, price21, price22, price23, price24, price25;

    /// <summary>
    /// Button N has to be wired in the scene to buyN. Update toggles its interactable state every
    /// frame, and a sale deactivates its GameObject.
    /// </summary>
    public Button buyButton1, buyButton2, buyButton3, buyButton4, buyButton5, buyButton6, buyButton7, buyButton8, buyButton9, buyButton10, buyButton11, buyButton12, buyButton13, buyButton14, buyButton15, buyButton16, buyButton17, buyButton18, buyButton19, buyButton20, buyButton21, buyButton22, buyButton23, buyButton24, buyButton25;

    /// <summary>
    /// Working copy of the saved Coins value. Purchases change it here and store it at once, so
    /// Update's label and price checks see the new total on the next frame.
    /// </summary>
    private float moneyAmount;

    /// <summary>
    /// Per-frame copies of the spN flags, reread from PlayerPrefs in Update before each use, so
    /// they carry no state between frames. A missing key reads as 0, which means not bought.
    /// </summary>
    private float sp1, sp2, sp3, sp4, sp5, sp6, sp7, sp8, sp9, sp10, sp11, sp12, sp13, sp14, sp15, sp16, sp17, sp18, sp19, sp20, sp21, sp22, sp23, sp24, sp25;

    void Start()
    {
        // With no saved Coins key, GetFloat returns 0 and the shop opens with an empty balance.
        moneyAmount = PlayerPrefs.GetFloat("Coins");
    }

    void Update()
    {
        // F0 rounds for display only. A balance of 24.6 shows as 25, yet the check below still
        // keeps buyButton1 off because 24.6 is less than 25.
        money.text = moneyAmount.ToString("F0");
        // Every item repeats this block: read the flag, set interactable, then hide the button if
        // the item is sold. The threshold here, the amount buyN subtracts and the label reset
        // writes are three separate literals that must agree.
        sp1 = PlayerPrefs.GetFloat("sp1");
        // Example: with 60 coins and nothing bought, buttons 1 and 2 are interactable and button
        // 3, at 100, is not. After buy2 leaves 10 coins, button 1 turns off on the next frame
        // because 10 is less than 25.
        if (moneyAmount >= 25 && sp1 == 0)
        {
            // Interactable only governs clicks, so an affordable button and a disabled one stay
            // visible until the item is sold.
            buyButton1.interactable = true;
        }
        else
        {
            buyButton1.interactable = false;
        }
        // Only the exact value 1 counts as sold. Any other nonzero value leaves the button visible
        // but disabled, because the check above also requires 0.
        if (sp1 == 1)
        {
            price1.text = "Sold";
            // Update only ever deactivates buttons and never calls SetActive(true), so a hidden
            // button stays hidden for the rest of this scene.
            buyButton1.gameObject.SetActive(false);
        }
        sp2 = PlayerPrefs.GetFloat("sp2");
        if (moneyAmount >= 50 && sp2 == 0)
        {
            buyButton2.interactable = true;
        }
        else
        {
            buyButton2.interactable = false;
        }
        if (sp2 == 1)
        {
            price2.text = "Sold";
            buyButton2.gameObject.SetActive(false);
        }
        sp3 = PlayerPrefs.GetFloat("sp3");
        if (moneyAmount >= 100 && sp3 == 0)
        {
            buyButton3.interactable = true;
        }
        else
        {
            buyButton3.interactable = false;
        }
        if (sp3 == 1)
        {
            price3.text = "Sold";
            buyButton3.gameObject.SetActive(false);
        }
        sp4 = PlayerPrefs.GetFloat("sp4");
        if (moneyAmount >= 200 && sp4 == 0)
        {
            buyButton4.interactable = true;
        }
        else
        {
            buyButton4.interactable = false;
        }
        if (sp4 == 1)
        {
            price4.text = "Sold";
            buyButton4.gameObject.SetActive(false);
        }
        sp5 = PlayerPrefs.GetFloat("sp5");
        if (moneyAmount >= 500 && sp5 == 0)
        {
            buyButton5.interactable = true;
        }
        else
        {
            buyButton5.interactable = false;
        }
        if (sp5 == 1)
        {
            price5.text = "Sold";
            buyButton5.gameObject.SetActive(false);
        }
        sp6 = PlayerPrefs.GetFloat("sp6");
        if (moneyAmount >= 1000 && sp6 == 0)
        {
            buyButton6.interactable = true;
        }
        else
        {
            buyButton6.interactable = false;
        }
        if (sp6 == 1)
        {
            price6.text = "Sold";
            buyButton6.gameObject.SetActive(false);
        }
        sp7 = PlayerPrefs.GetFloat("sp7");
        if (moneyAmount >= 1500 && sp7 == 0)
        {
            buyButton7.interactable = true;
        }
        else
        {
            buyButton7.interactable = false;
        }
        if (sp7 == 1)
        {
            price7.text = "Sold";
            buyButton7.gameObject.SetActive(false);
        }
        sp8 = PlayerPrefs.GetFloat("sp8");
        // From item 8 (2000) through item 24 (18000), each threshold is 1000 above the one before.
        if (moneyAmount >= 2000 && sp8 == 0)
        {
            buyButton8.interactable = true;
        }
        else
        {
            buyButton8.interactable = false;
        }
        if (sp8 == 1)
        {
            price8.text = "Sold";
            buyButton8.gameObject.SetActive(false);
        }
        sp9 = PlayerPrefs.GetFloat("sp9");
        if (moneyAmount >= 3000 && sp9 == 0)
        {
            buyButton9.interactable = true;
        }
        else
        {
            buyButton9.interactable = false;
        }
        if (sp9 == 1)
        {
            price9.text = "Sold";
            buyButton9.gameObject.SetActive(false);
        }
        sp10 = PlayerPrefs.GetFloat("sp10");
        if (moneyAmount >= 4000 && sp10 == 0)
        {
            buyButton10.interactable = true;
        }
        else
        {
            buyButton10.interactable = false;
        }
        if (sp10 == 1)
        {
            price10.text = "Sold";
            buyButton10.gameObject.SetActive(false);
        }
        sp11 = PlayerPrefs.GetFloat("sp11");
        if (moneyAmount >= 5000 && sp11 == 0)
        {
            buyButton11.interactable = true;
        }
        else
        {
            buyButton11.interactable = false;
        }
        if (sp11 == 1)
        {
            price11.text = "Sold";
            buyButton11.gameObject.SetActive(false);
        }
        sp12 = PlayerPrefs.GetFloat("sp12");
        if (moneyAmount >= 6000 && sp12 == 0)
        {
            buyButton12.interactable = true;
        }
        else
        {
            buyButton12.interactable = false;
        }
        if (sp12 == 1)
        {
            price12.text = "Sold";
            buyButton12.gameObject.SetActive(false);
        }
        sp13 = PlayerPrefs.GetFloat("sp13");
        if (moneyAmount >= 7000 && sp13 == 0)
        {
            buyButton13.interactable = true;
        }
        else
        {
            buyButton13.interactable = false;
        }
        if (sp13 == 1)
        {
            price13.text = "Sold";
            buyButton13.gameObject.SetActive(false);
        }
        sp14 = PlayerPrefs.GetFloat("sp14");
        if (moneyAmount >= 8000 && sp14 == 0)
        {
            buyButton14.interactable = true;
        }
        else
        {
            buyButton14.interactable = false;
        }
        if (sp14 == 1)
        {
            price14.text = "Sold";
            buyButton14.gameObject.SetActive(false);
        }
        sp15 = PlayerPrefs.GetFloat("sp15");
        if (moneyAmount >= 9000 && sp15 == 0)
        {
            buyButton15.interactable = true;
        }
        else
        {
            buyButton15.interactable = false;
        }
        if (sp15 == 1)
        {
            price15.text = "Sold";
            buyButton15.gameObject.SetActive(false);
        }
        sp16 = PlayerPrefs.GetFloat("sp16");
        if (moneyAmount >= 10000 && sp16 == 0)
        {
            buyButton16.interactable = true;
        }
        else
        {
            buyButton16.interactable = false;
        }
        if (sp16 == 1)
        {
            price16.text = "Sold";
            buyButton16.gameObject.SetActive(false);
        }
        sp17 = PlayerPrefs.GetFloat("sp17");
        if (moneyAmount >= 11000 && sp17 == 0)
        {
            buyButton17.interactable = true;
        }
        else
        {
            buyButton17.interactable = false;
        }
        if (sp17 == 1)
        {
            price17.text = "Sold";
            buyButton17.gameObject.SetActive(false);
        }
        sp18 = PlayerPrefs.GetFloat("sp18");
        if (moneyAmount >= 12000 && sp18 == 0)
        {
            buyButton18.interactable = true;
        }
        else
        {
            buyButton18.interactable = false;
        }
        if (sp18 == 1)
        {
            price18.text = "Sold";
            buyButton18.gameObject.SetActive(false);
        }
        sp19 = PlayerPrefs.GetFloat("sp19");
        if (moneyAmount >= 13000 && sp19 == 0)
        {
            buyButton19.interactable = true;
        }
        else
        {
            buyButton19.interactable = false;
        }
        if (sp19 == 1)
        {
            price19.text = "Sold";
            buyButton19.gameObject.SetActive(false);
        }
        sp20 = PlayerPrefs.GetFloat("sp20");
        if (moneyAmount >= 14000 && sp20 == 0)
        {
            buyButton20.interactable = true;
        }
        else
        {
            buyButton20.interactable = false;
        }
        if (sp20 == 1)
        {
            price20.text = "Sold";
            buyButton20.gameObject.SetActive(false);
        }
        sp21 = PlayerPrefs.GetFloat("sp21");
        if (moneyAmount >= 15000 && sp21 == 0)
        {
            buyButton21.interactable = true;
        }
        else
        {
            buyButton21.interactable = false;
        }
        if (sp21 == 1)
        {
            price21.text = "Sold";
            buyButton21.gameObject.SetActive(false);
        }
        sp22 = PlayerPrefs.GetFloat("sp22");
        if (moneyAmount >= 16000 && sp22 == 0)
        {
            buyButton22.interactable = true;
        }
        else
        {
            buyButton22.interactable = false;
        }
        if (sp22 == 1)
        {
            price22.text = "Sold";
            buyButton22.gameObject.SetActive(false);
        }
        sp23 = PlayerPrefs.GetFloat("sp23");
        if (moneyAmount >= 17000 && sp23 == 0)
        {
            buyButton23.interactable = true;
        }
        else
        {
            buyButton23.interactable = false;
        }
        if (sp23 == 1)
        {
            price23.text = "Sold";
            buyButton23.gameObject.SetActive(false);
        }
        sp24 = PlayerPrefs.GetFloat("sp24");
        if (moneyAmount >= 18000 && sp24 == 0)
        {
            buyButton24.interactable = true;
        }
        else
        {
            buyButton24.interactable = false;
        }
        if (sp24 == 1)
        {
            price24.text = "Sold";
            buyButton24.gameObject.SetActive(false);
        }
        sp25 = PlayerPrefs.GetFloat("sp25");
        // The last item breaks that step of 1000. Its threshold is 20000, not 19000, and buy25 and
        // reset use the same figure.
        if (moneyAmount >= 20000 && sp25 == 0)
        {
            buyButton25.interactable = true;
        }
        else
        {
            buyButton25.interactable = false;
        }
        // All 25 blocks run every frame with no early exit, so each item is rechecked even when
        // the balance is 0.
        if (sp25 == 1)
        {
            price25.text = "Sold";
            buyButton25.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Wired to buyButton1. This method does not check the balance. Affordability rests only on
    /// Update making the button interactable. The sold flag and the lower balance are saved at
    /// once.
    /// </summary>
    public void buy1()
    {
        // Example: at 30 coins this leaves 5, which is saved as Coins below and shows as 5 on the
        // next Update.
        moneyAmount = moneyAmount - 25f;
        // Setting the flag to exactly 1 is what Update treats as sold, so the item stays sold when
        // the scene is loaded again.
        PlayerPrefs.SetFloat("sp1", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price1.text = "Sold";
        // Hiding the button here blocks further clicks on it at once, before Update next runs.
        buyButton1.gameObject.SetActive(false);
    }

    /// <summary>
    /// Same steps as buy1 with a price of 50. Each buyN differs only in the amount, the spN key,
    /// and the label and button it changes.
    /// </summary>
    public void buy2()
    {
        moneyAmount = moneyAmount - 50f;
        PlayerPrefs.SetFloat("sp2", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price2.text = "Sold";
        buyButton2.gameObject.SetActive(false);
    }

    public void buy3()
    {
        moneyAmount = moneyAmount - 100f;
        PlayerPrefs.SetFloat("sp3", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price3.text = "Sold";
        buyButton3.gameObject.SetActive(false);
    }

    public void buy4()
    {
        moneyAmount = moneyAmount - 200f;
        PlayerPrefs.SetFloat("sp4", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price4.text = "Sold";
        buyButton4.gameObject.SetActive(false);
    }

    public void buy5()
    {
        // Example: Update enables this button only from 500 coins, so a balance of exactly 500
        // drops to 0 here.
        moneyAmount = moneyAmount - 500f;
        PlayerPrefs.SetFloat("sp5", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price5.text = "Sold";
        buyButton5.gameObject.SetActive(false);
    }

    public void buy6()
    {
        moneyAmount = moneyAmount - 1000f;
        PlayerPrefs.SetFloat("sp6", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price6.text = "Sold";
        buyButton6.gameObject.SetActive(false);
    }

    public void buy7()
    {
        moneyAmount = moneyAmount - 1500f;
        PlayerPrefs.SetFloat("sp7", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price7.text = "Sold";
        buyButton7.gameObject.SetActive(false);
    }

    public void buy8()
    {
        moneyAmount = moneyAmount - 2000f;
        PlayerPrefs.SetFloat("sp8", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price8.text = "Sold";
        buyButton8.gameObject.SetActive(false);
    }

    public void buy9()
    {
        moneyAmount = moneyAmount - 3000f;
        PlayerPrefs.SetFloat("sp9", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price9.text = "Sold";
        buyButton9.gameObject.SetActive(false);
    }

    public void buy10()
    {
        moneyAmount = moneyAmount - 4000f;
        PlayerPrefs.SetFloat("sp10", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price10.text = "Sold";
        buyButton10.gameObject.SetActive(false);
    }

    public void buy11()
    {
        // Price and threshold match at 5000. Changing one literal without the other would let a
        // purchase drive the balance below zero.
        moneyAmount = moneyAmount - 5000f;
        PlayerPrefs.SetFloat("sp11", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price11.text = "Sold";
        buyButton11.gameObject.SetActive(false);
    }

    public void buy12()
    {
        moneyAmount = moneyAmount - 6000f;
        PlayerPrefs.SetFloat("sp12", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price12.text = "Sold";
        buyButton12.gameObject.SetActive(false);
    }

    public void buy13()
    {
        moneyAmount = moneyAmount - 7000f;
        PlayerPrefs.SetFloat("sp13", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price13.text = "Sold";
        buyButton13.gameObject.SetActive(false);
    }

    public void buy14()
    {
        moneyAmount = moneyAmount - 8000f;
        PlayerPrefs.SetFloat("sp14", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price14.text = "Sold";
        buyButton14.gameObject.SetActive(false);
    }

    public void buy15()
    {
        moneyAmount = moneyAmount - 9000f;
        PlayerPrefs.SetFloat("sp15", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price15.text = "Sold";
        buyButton15.gameObject.SetActive(false);
    }

    public void buy16()
    {
        moneyAmount = moneyAmount - 10000f;
        PlayerPrefs.SetFloat("sp16", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price16.text = "Sold";
        buyButton16.gameObject.SetActive(false);
    }

    public void buy17()
    {
        moneyAmount = moneyAmount - 11000f;
        PlayerPrefs.SetFloat("sp17", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price17.text = "Sold";
        buyButton17.gameObject.SetActive(false);
    }

    public void buy18()
    {
        moneyAmount = moneyAmount - 12000f;
        PlayerPrefs.SetFloat("sp18", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price18.text = "Sold";
        buyButton18.gameObject.SetActive(false);
    }

    public void buy19()
    {
        moneyAmount = moneyAmount - 13000f;
        PlayerPrefs.SetFloat("sp19", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price19.text = "Sold";
        buyButton19.gameObject.SetActive(false);
    }

    public void buy20()
    {
        moneyAmount = moneyAmount - 14000f;
        PlayerPrefs.SetFloat("sp20", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price20.text = "Sold";
        buyButton20.gameObject.SetActive(false);
    }

    public void buy21()
    {
        moneyAmount = moneyAmount - 15000f;
        PlayerPrefs.SetFloat("sp21", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price21.text = "Sold";
        buyButton21.gameObject.SetActive(false);
    }

    public void buy22()
    {
        moneyAmount = moneyAmount - 16000f;
        PlayerPrefs.SetFloat("sp22", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price22.text = "Sold";
        buyButton22.gameObject.SetActive(false);
    }

    public void buy23()
    {
        moneyAmount = moneyAmount - 17000f;
        PlayerPrefs.SetFloat("sp23", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price23.text = "Sold";
        buyButton23.gameObject.SetActive(false);
    }

    public void buy24()
    {
        moneyAmount = moneyAmount - 18000f;
        PlayerPrefs.SetFloat("sp24", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price24.text = "Sold";
        buyButton24.gameObject.SetActive(false);
    }

    public void buy25()
    {
        // Largest deduction. At the 20000 minimum that Update requires, the balance ends at
        // exactly 0.
        moneyAmount = moneyAmount - 20000f;
        PlayerPrefs.SetFloat("sp25", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price25.text = "Sold";
        buyButton25.gameObject.SetActive(false);
    }

    /// <summary>
    /// Leaving the shop saves the balance before the scene change, because moneyAmount exists only
    /// in this component and is lost when the scene unloads.
    /// </summary>
    public void exitShop()
    {
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        // LoadScene by name needs a scene called MainShop in the build settings.
        SceneManager.LoadScene("MainShop");
    }

    /// <summary>
    /// After this runs, the next Update rereads every spN flag as 0 and disables every button,
    /// because the balance is then 0.
    /// </summary>
    public void reset()
    {
        // Zeroing the in-memory balance keeps it in line with the deleted Coins key, so a later
        // exitShop writes 0 back.
        moneyAmount = 0;
        buyButton1.gameObject.SetActive(true);
        // These labels restore the same prices that Update checks and buyN subtracts.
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
        // DeleteAll removes every PlayerPrefs key for the application, including Coins, all spN
        // flags and any other key stored there. It runs last, after the labels are restored, and
        // nothing here saves the cleared state again until a purchase or exitShop.
        PlayerPrefs.DeleteAll();
    }
}
