/*
 * Runs a one-time-purchase shop screen of 25 items, keeping the coin balance and each item's owned
 * flag in PlayerPrefs. Start loads the balance into moneyAmount. Every frame, Update redraws the
 * balance and, for each item, reads its "hprN" flag to enable, disable or hide its buy button. The
 * buyN methods subtract a fixed price and save both the flag and the new balance straight away.
 * exitShop saves the balance and loads the "MainShop" scene, while reset wipes all saved
 * preferences and restores the price labels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HPregenShop : MonoBehaviour
{

    /// <summary>
    /// Working coin balance for this screen. It is read from "Coins" once in Start and written back
    /// by each purchase and by exitShop.
    /// </summary>
    float moneyAmount;
    /// <summary>
    /// Last value read from the "hprN" key for item N. A value of 1 means owned; 0, which
    /// PlayerPrefs.GetFloat also returns for a missing key, means still for sale. Update refreshes
    /// these every frame and uses them only for that frame's checks.
    /// </summary>
    float hpr1;
    float hpr2;
    float hpr3;
    float hpr4;
    float hpr5;
    float hpr6;
    float hpr7;
    float hpr8;
    float hpr9;
    float hpr10;
    float hpr11;
    float hpr12;
    float hpr13;
    float hpr14;
    float hpr15;
    float hpr16;
    float hpr17;
    float hpr18;
    float hpr19;
    float hpr20;
    float hpr21;
    float hpr22;
    float hpr23;
    float hpr24;
    float hpr25;

    /// <summary>
    /// Shows the balance. Update writes it every frame with no decimal places.
    /// </summary>
    public Text money;
    /// <summary>
    /// Item N's label holds its price until the item is bought, then "Sold". Update and the buy
    /// methods only ever write "Sold" here; only reset writes the price strings back.
    /// </summary>
    public Text price1;
    public Text price2;
    public Text price3;
    public Text price4;
    public Text price5;
    public Text price6;
    public Text price7;
    public Text price8;
    public Text price9;
    public Text price10;
    public Text price11;
    public Text price12;
    public Text price13;
    public Text price14;
    public Text price15;
    public Text price16;
    public Text price17;
    public Text price18;
    public Text price19;
    public Text price20;
    public Text price21;
    public Text price22;
    public Text price23;
    public Text price24;
    public Text price25;

    /// <summary>
    /// Item N's buy button. Update toggles interactable from the balance and the flag, and both
    /// Update and the matching buy method deactivate its GameObject once the item is owned.
    /// </summary>
    public Button buyButton1;
    public Button buyButton2;
    public Button buyButton3;
    public Button buyButton4;
    public Button buyButton5;
    public Button buyButton6;
    public Button buyButton7;
    public Button buyButton8;
    public Button buyButton9;
    public Button buyButton10;
    public Button buyButton11;
    public Button buyButton12;
    public Button buyButton13;
    public Button buyButton14;
    public Button buyButton15;
    public Button buyButton16;
    public Button buyButton17;
    public Button buyButton18;
    public Button buyButton19;
    public Button buyButton20;
    public Button buyButton21;
    public Button buyButton22;
    public Button buyButton23;
    public Button buyButton24;
    public Button buyButton25;

    // Use this for initialization
    void Start()
    {
        // Read only once. PlayerPrefs returns 0 when "Coins" does not exist, so a player with no
        // saved balance starts at 0. From here on, moneyAmount is what the screen shows and
        // checks, and "Coins" is not read again.
        moneyAmount = PlayerPrefs.GetFloat("Coins");
    }

    // Update is called once per frame
    void Update()
    {
        // Redrawn each frame, so the label follows every purchase and reset without the buy
        // methods having to update it.
        money.text = moneyAmount.ToString("F0");

        // Each item follows the same two steps. First, the button is enabled only when the balance
        // reaches the price and the flag is 0. Then, if the flag is 1, the label becomes "Sold"
        // and the button is hidden. With a balance of 120, items 1 to 3 (25, 50, 100) are buyable
        // and item 4 (200) is not. A flag value other than 0 or 1 leaves the button disabled but
        // visible.
        hpr1 = PlayerPrefs.GetFloat("hpr1");
        // Because the test is >=, an exact balance is enough: 25 coins enables item 1, and buying
        // it leaves 0.
        if (moneyAmount >= 25 && hpr1 == 0)
        {
            buyButton1.interactable = true;
        }
        else
        {
            buyButton1.interactable = false;
        }

        // Checked every frame, so a flag saved before the scene opened shows the item as sold on
        // the first frame, not only after a purchase on this screen.
        if (hpr1 == 1)
        {
            price1.text = "Sold";
            buyButton1.gameObject.SetActive(false);
        }

        // Prices rise from 25 through 50, 100, 200 and 500 to 1000. They then step by 500 up to
        // 2000 and by 1000 up to 18000, with item 25 at 20000.
        hpr2 = PlayerPrefs.GetFloat("hpr2");
        if (moneyAmount >= 50 && hpr2 == 0)
        {
            buyButton2.interactable = true;
        }
        else
        {
            buyButton2.interactable = false;
        }

        if (hpr2 == 1)
        {
            price2.text = "Sold";
            buyButton2.gameObject.SetActive(false);
        }

        hpr3 = PlayerPrefs.GetFloat("hpr3");
        if (moneyAmount >= 100 && hpr3 == 0)
        {
            buyButton3.interactable = true;
        }
        else
        {
            buyButton3.interactable = false;
        }

        if (hpr3 == 1)
        {
            price3.text = "Sold";
            buyButton3.gameObject.SetActive(false);
        }

        hpr4 = PlayerPrefs.GetFloat("hpr4");
        if (moneyAmount >= 200 && hpr4 == 0)
        {
            buyButton4.interactable = true;
        }
        else
        {
            buyButton4.interactable = false;
        }

        if (hpr4 == 1)
        {
            price4.text = "Sold";
            buyButton4.gameObject.SetActive(false);
        }

        hpr5 = PlayerPrefs.GetFloat("hpr5");
        if (moneyAmount >= 500 && hpr5 == 0)
        {
            buyButton5.interactable = true;
        }
        else
        {
            buyButton5.interactable = false;
        }

        if (hpr5 == 1)
        {
            price5.text = "Sold";
            buyButton5.gameObject.SetActive(false);
        }

        hpr6 = PlayerPrefs.GetFloat("hpr6");
        if (moneyAmount >= 1000 && hpr6 == 0)
        {
            buyButton6.interactable = true;
        }
        else
        {
            buyButton6.interactable = false;
        }

        if (hpr6 == 1)
        {
            price6.text = "Sold";
            buyButton6.gameObject.SetActive(false);
        }

        hpr7 = PlayerPrefs.GetFloat("hpr7");
        if (moneyAmount >= 1500 && hpr7 == 0)
        {
            buyButton7.interactable = true;
        }
        else
        {
            buyButton7.interactable = false;
        }

        if (hpr7 == 1)
        {
            price7.text = "Sold";
            buyButton7.gameObject.SetActive(false);
        }

        hpr8 = PlayerPrefs.GetFloat("hpr8");
        if (moneyAmount >= 2000 && hpr8 == 0)
        {
            buyButton8.interactable = true;
        }
        else
        {
            buyButton8.interactable = false;
        }

        if (hpr8 == 1)
        {
            price8.text = "Sold";
            buyButton8.gameObject.SetActive(false);
        }

        hpr9 = PlayerPrefs.GetFloat("hpr9");
        if (moneyAmount >= 3000 && hpr9 == 0)
        {
            buyButton9.interactable = true;
        }
        else
        {
            buyButton9.interactable = false;
        }

        if (hpr9 == 1)
        {
            price9.text = "Sold";
            buyButton9.gameObject.SetActive(false);
        }

        // Each price appears in three places: this threshold, the amount subtracted in the
        // matching buy method, and the label text in reset. Changing one without the others makes
        // a button enable at a balance that differs from what is charged or shown.
        hpr10 = PlayerPrefs.GetFloat("hpr10");
        if (moneyAmount >= 4000 && hpr10 == 0)
        {
            buyButton10.interactable = true;
        }
        else
        {
            buyButton10.interactable = false;
        }

        if (hpr10 == 1)
        {
            price10.text = "Sold";
            buyButton10.gameObject.SetActive(false);
        }

        hpr11 = PlayerPrefs.GetFloat("hpr11");
        if (moneyAmount >= 5000 && hpr11 == 0)
        {
            buyButton11.interactable = true;
        }
        else
        {
            buyButton11.interactable = false;
        }

        if (hpr11 == 1)
        {
            price11.text = "Sold";
            buyButton11.gameObject.SetActive(false);
        }

        hpr12 = PlayerPrefs.GetFloat("hpr12");
        if (moneyAmount >= 6000 && hpr12 == 0)
        {
            buyButton12.interactable = true;
        }
        else
        {
            buyButton12.interactable = false;
        }

        if (hpr12 == 1)
        {
            price12.text = "Sold";
            buyButton12.gameObject.SetActive(false);
        }

        hpr13 = PlayerPrefs.GetFloat("hpr13");
        if (moneyAmount >= 7000 && hpr13 == 0)
        {
            buyButton13.interactable = true;
        }
        else
        {
            buyButton13.interactable = false;
        }

        if (hpr13 == 1)
        {
            price13.text = "Sold";
            buyButton13.gameObject.SetActive(false);
        }

        hpr14 = PlayerPrefs.GetFloat("hpr14");
        if (moneyAmount >= 8000 && hpr14 == 0)
        {
            buyButton14.interactable = true;
        }
        else
        {
            buyButton14.interactable = false;
        }

        if (hpr14 == 1)
        {
            price14.text = "Sold";
            buyButton14.gameObject.SetActive(false);
        }

        hpr15 = PlayerPrefs.GetFloat("hpr15");
        if (moneyAmount >= 9000 && hpr15 == 0)
        {
            buyButton15.interactable = true;
        }
        else
        {
            buyButton15.interactable = false;
        }

        if (hpr15 == 1)
        {
            price15.text = "Sold";
            buyButton15.gameObject.SetActive(false);
        }

        hpr16 = PlayerPrefs.GetFloat("hpr16");
        if (moneyAmount >= 10000 && hpr16 == 0)
        {
            buyButton16.interactable = true;
        }
        else
        {
            buyButton16.interactable = false;
        }

        if (hpr16 == 1)
        {
            price16.text = "Sold";
            buyButton16.gameObject.SetActive(false);
        }

        hpr17 = PlayerPrefs.GetFloat("hpr17");
        if (moneyAmount >= 11000 && hpr17 == 0)
        {
            buyButton17.interactable = true;
        }
        else
        {
            buyButton17.interactable = false;
        }

        if (hpr17 == 1)
        {
            price17.text = "Sold";
            buyButton17.gameObject.SetActive(false);
        }

        hpr18 = PlayerPrefs.GetFloat("hpr18");
        if (moneyAmount >= 12000 && hpr18 == 0)
        {
            buyButton18.interactable = true;
        }
        else
        {
            buyButton18.interactable = false;
        }

        if (hpr18 == 1)
        {
            price18.text = "Sold";
            buyButton18.gameObject.SetActive(false);
        }

        hpr19 = PlayerPrefs.GetFloat("hpr19");
        if (moneyAmount >= 13000 && hpr19 == 0)
        {
            buyButton19.interactable = true;
        }
        else
        {
            buyButton19.interactable = false;
        }

        if (hpr19 == 1)
        {
            price19.text = "Sold";
            buyButton19.gameObject.SetActive(false);
        }

        hpr20 = PlayerPrefs.GetFloat("hpr20");
        if (moneyAmount >= 14000 && hpr20 == 0)
        {
            buyButton20.interactable = true;
        }
        else
        {
            buyButton20.interactable = false;
        }

        if (hpr20 == 1)
        {
            price20.text = "Sold";
            buyButton20.gameObject.SetActive(false);
        }

        hpr21 = PlayerPrefs.GetFloat("hpr21");
        if (moneyAmount >= 15000 && hpr21 == 0)
        {
            buyButton21.interactable = true;
        }
        else
        {
            buyButton21.interactable = false;
        }

        if (hpr21 == 1)
        {
            price21.text = "Sold";
            buyButton21.gameObject.SetActive(false);
        }

        hpr22 = PlayerPrefs.GetFloat("hpr22");
        if (moneyAmount >= 16000 && hpr22 == 0)
        {
            buyButton22.interactable = true;
        }
        else
        {
            buyButton22.interactable = false;
        }

        if (hpr22 == 1)
        {
            price22.text = "Sold";
            buyButton22.gameObject.SetActive(false);
        }

        hpr23 = PlayerPrefs.GetFloat("hpr23");
        if (moneyAmount >= 17000 && hpr23 == 0)
        {
            buyButton23.interactable = true;
        }
        else
        {
            buyButton23.interactable = false;
        }

        if (hpr23 == 1)
        {
            price23.text = "Sold";
            buyButton23.gameObject.SetActive(false);
        }

        hpr24 = PlayerPrefs.GetFloat("hpr24");
        if (moneyAmount >= 18000 && hpr24 == 0)
        {
            buyButton24.interactable = true;
        }
        else
        {
            buyButton24.interactable = false;
        }

        if (hpr24 == 1)
        {
            price24.text = "Sold";
            buyButton24.gameObject.SetActive(false);
        }

        // Item 25 rises by 2000 rather than 1000. The same 20000 is used by buy25 and by reset.
        hpr25 = PlayerPrefs.GetFloat("hpr25");
        if (moneyAmount >= 20000 && hpr25 == 0)
        {
            buyButton25.interactable = true;
        }
        else
        {
            buyButton25.interactable = false;
        }

        if (hpr25 == 1)
        {
            price25.text = "Sold";
            buyButton25.gameObject.SetActive(false);
        }


    }

    /// <summary>
    /// Charges 25 coins for item 1. The method does not check the balance or the flag itself. It
    /// relies on Update having left the button interactable only when moneyAmount is at least 25
    /// and the item is unowned. Starting from 120 coins, the balance becomes 95.
    /// </summary>
    public void buy1()
    {
        moneyAmount = moneyAmount - 25;
        // The owned flag and the lower balance are written straight away, so leaving the shop any
        // other way keeps the item and the spent coin total.
        PlayerPrefs.SetFloat("hpr1", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        // Labels and hides the button right away, so the item shows as sold before Update runs
        // again.
        price1.text = "Sold";
        buyButton1.gameObject.SetActive(false);
    }

    /// <summary>
    /// Same steps as buy1, with price 50 and key "hpr2". Starting from 120 coins, the balance
    /// becomes 70.
    /// </summary>
    public void buy2()
    {
        moneyAmount = moneyAmount - 50;
        PlayerPrefs.SetFloat("hpr2", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price2.text = "Sold";
        buyButton2.gameObject.SetActive(false);
    }

    public void buy3()
    {
        moneyAmount = moneyAmount - 100;
        PlayerPrefs.SetFloat("hpr3", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price3.text = "Sold";
        buyButton3.gameObject.SetActive(false);
    }

    public void buy4()
    {
        moneyAmount = moneyAmount - 200;
        PlayerPrefs.SetFloat("hpr4", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price4.text = "Sold";
        buyButton4.gameObject.SetActive(false);
    }

    public void buy5()
    {
        moneyAmount = moneyAmount - 500;
        PlayerPrefs.SetFloat("hpr5", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price5.text = "Sold";
        buyButton5.gameObject.SetActive(false);
    }

    public void buy6()
    {
        moneyAmount = moneyAmount - 1000;
        PlayerPrefs.SetFloat("hpr6", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price6.text = "Sold";
        buyButton6.gameObject.SetActive(false);
    }

    public void buy7()
    {
        moneyAmount = moneyAmount - 1500;
        PlayerPrefs.SetFloat("hpr7", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price7.text = "Sold";
        buyButton7.gameObject.SetActive(false);
    }

    public void buy8()
    {
        moneyAmount = moneyAmount - 2000;
        PlayerPrefs.SetFloat("hpr8", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price8.text = "Sold";
        buyButton8.gameObject.SetActive(false);
    }

    public void buy9()
    {
        moneyAmount = moneyAmount - 3000;
        PlayerPrefs.SetFloat("hpr9", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price9.text = "Sold";
        buyButton9.gameObject.SetActive(false);
    }

    /// <summary>
    /// Starting from 5000 coins, this leaves 1000, which still covers items 1 to 6 on the next
    /// frame if they are unowned.
    /// </summary>
    public void buy10()
    {
        moneyAmount = moneyAmount - 4000;
        PlayerPrefs.SetFloat("hpr10", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price10.text = "Sold";
        buyButton10.gameObject.SetActive(false);
    }

    public void buy11()
    {
        moneyAmount = moneyAmount - 5000;
        PlayerPrefs.SetFloat("hpr11", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price11.text = "Sold";
        buyButton11.gameObject.SetActive(false);
    }

    public void buy12()
    {
        moneyAmount = moneyAmount - 6000;
        PlayerPrefs.SetFloat("hpr12", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price12.text = "Sold";
        buyButton12.gameObject.SetActive(false);
    }

    public void buy13()
    {
        moneyAmount = moneyAmount - 7000;
        PlayerPrefs.SetFloat("hpr13", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price13.text = "Sold";
        buyButton13.gameObject.SetActive(false);
    }

    public void buy14()
    {
        moneyAmount = moneyAmount - 8000;
        PlayerPrefs.SetFloat("hpr14", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price14.text = "Sold";
        buyButton14.gameObject.SetActive(false);
    }

    public void buy15()
    {
        moneyAmount = moneyAmount - 9000;
        PlayerPrefs.SetFloat("hpr15", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price15.text = "Sold";
        buyButton15.gameObject.SetActive(false);
    }

    public void buy16()
    {
        moneyAmount = moneyAmount - 10000;
        PlayerPrefs.SetFloat("hpr16", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price16.text = "Sold";
        buyButton16.gameObject.SetActive(false);
    }

    public void buy17()
    {
        moneyAmount = moneyAmount - 11000;
        PlayerPrefs.SetFloat("hpr17", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price17.text = "Sold";
        buyButton17.gameObject.SetActive(false);
    }

    public void buy18()
    {
        moneyAmount = moneyAmount - 12000;
        PlayerPrefs.SetFloat("hpr18", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price18.text = "Sold";
        buyButton18.gameObject.SetActive(false);
    }

    public void buy19()
    {
        moneyAmount = moneyAmount - 13000;
        PlayerPrefs.SetFloat("hpr19", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price19.text = "Sold";
        buyButton19.gameObject.SetActive(false);
    }

    public void buy20()
    {
        moneyAmount = moneyAmount - 14000;
        PlayerPrefs.SetFloat("hpr20", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price20.text = "Sold";
        buyButton20.gameObject.SetActive(false);
    }

    public void buy21()
    {
        moneyAmount = moneyAmount - 15000;
        PlayerPrefs.SetFloat("hpr21", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price21.text = "Sold";
        buyButton21.gameObject.SetActive(false);
    }

    public void buy22()
    {
        moneyAmount = moneyAmount - 16000;
        PlayerPrefs.SetFloat("hpr22", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price22.text = "Sold";
        buyButton22.gameObject.SetActive(false);
    }

    public void buy23()
    {
        moneyAmount = moneyAmount - 17000;
        PlayerPrefs.SetFloat("hpr23", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price23.text = "Sold";
        buyButton23.gameObject.SetActive(false);
    }

    public void buy24()
    {
        moneyAmount = moneyAmount - 18000;
        PlayerPrefs.SetFloat("hpr24", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price24.text = "Sold";
        buyButton24.gameObject.SetActive(false);
    }

    /// <summary>
    /// The largest charge. A balance of exactly 20000 drops to 0, which leaves every other button
    /// disabled on the next frame.
    /// </summary>
    public void buy25()
    {
        moneyAmount = moneyAmount - 20000;
        PlayerPrefs.SetFloat("hpr25", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price25.text = "Sold";
        buyButton25.gameObject.SetActive(false);
    }

    public void exitShop()
    {

        // Writes the in-memory balance before leaving. After a purchase this repeats the value the
        // buy method already saved. After reset it recreates "Coins" as 0, because DeleteAll
        // removed the key.
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        // Loads by scene name, so a scene called "MainShop" must be included in the build's scene
        // list.
        SceneManager.LoadScene("MainShop");
    }

    public void reset()
    {
        // Zeroes the in-memory balance, so the label reads 0 on the next frame and no button can
        // become interactable. This matches the "Coins" key that DeleteAll removes below.
        moneyAmount = 0;
        buyButton1.gameObject.SetActive(true);
        // Restores the price labels that purchases replaced with "Sold". These strings must match
        // the thresholds in Update and the amounts in the buy methods.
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
        // DeleteAll removes every PlayerPrefs key for the application, not only "Coins" and the
        // "hprN" flags, so any other value the program has saved is erased too. Afterwards every
        // flag reads 0, and Update treats every item as unowned.
        PlayerPrefs.DeleteAll();
    }

}
