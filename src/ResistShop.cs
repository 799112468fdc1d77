/*
 * Runs a shop screen of 25 items whose prices rise from 25 to 20000 coins, with the balance held
 * in a field and each item's bought state in a PlayerPrefs flag. Start loads the balance from the
 * "Coins" key. Update then re-reads the 25 flags every frame to show the balance, enable the
 * buttons the player can afford and mark bought items as sold. Each buy method subtracts its
 * price, sets its flag to 1 and saves both values. exitShop saves the balance and opens the
 * "MainShop" scene, while reset zeroes the balance, restores the labels and deletes every saved
 * key.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Item n is tied by number to rn, pricen, buyButtonn and buyn, and its price is written in three
/// places that must agree: the threshold in Update, the subtraction in buyn and the label text in
/// reset.
/// </summary>
public class ResistShop : MonoBehaviour {
    /// <summary>
    /// Coin balance for this screen. It is read from "Coins" once in Start, changed by the buy
    /// methods, and written back by each of them and by exitShop.
    /// </summary>
    private float moneyAmount;

    /// <summary>
    /// Copy of the saved flag stored under the key of the same name, refreshed each frame in
    /// Update. A value of 0, which is also what a missing key reads as, means for sale, and 1 means
    /// bought. Any other value leaves the button disabled without marking the item sold. The fields
    /// r2 to r25 follow the same rule for their own items.
    /// </summary>
    private float r1;
    private float r2;
    private float r3;
    private float r4;
    private float r5;
    private float r6;
    private float r7;
    private float r8;
    private float r9;
    private float r10;
    private float r11;
    private float r12;
    private float r13;
    private float r14;
    private float r15;
    private float r16;
    private float r17;
    private float r18;
    private float r19;
    private float r20;
    private float r21;
    private float r22;
    private float r23;
    private float r24;
    private float r25;

    /// <summary>
    /// Shows the balance, rewritten every frame from moneyAmount.
    /// </summary>
    public Text money;
    /// <summary>
    /// Price labels: each is overwritten with "Sold" once its item is bought and set back to its
    /// number in reset.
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
    /// Update sets each button's interactable state every frame and deactivates its GameObject once
    /// the item is sold.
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

    
    /// <summary>
    /// Reads the balance a single time. A missing "Coins" key reads as 0, which keeps every button
    /// disabled because the cheapest item costs 25.
    /// </summary>
    void Start () {
        moneyAmount = PlayerPrefs.GetFloat("Coins");

    }

    // Update is called once per frame
    void Update () {
        
        // F0 rounds to a whole number, so a balance of 1234.6 shows as "1235".
        money.text = moneyAmount.ToString("F0");
        // Flags are re-read from PlayerPrefs every frame instead of being cached. A flag written
        // by a buy method or cleared by reset therefore takes effect on the next frame.
        r1 = PlayerPrefs.GetFloat("r1");
        // The comparison is inclusive: with exactly 25 coins the first button is clickable, and
        // with 24.9 it is not. Each later block repeats this test with its own price and flag.
        if (moneyAmount >= 25 && r1 == 0)
        {
            buyButton1.interactable = true;
        } else
        {
            buyButton1.interactable = false;
        }
        // Only a flag of exactly 1 counts as sold. Hiding the button here also covers items bought
        // in an earlier session, since buy1 itself runs only when called.
        if (r1 == 1)
        {
            price1.text = "Sold";
            buyButton1.gameObject.SetActive(false);
        }
        //<50κερ
        r2 = PlayerPrefs.GetFloat("r2");
        if (moneyAmount >= 50 && r2 == 0)
        {
            buyButton2.interactable = true;
        }
        else
        {
            buyButton2.interactable = false;
        }
        if (r2 == 1)
        {
            price2.text = "Sold";
            buyButton2.gameObject.SetActive(false);
        }
        //<100
        r3 = PlayerPrefs.GetFloat("r3");
        if (moneyAmount >= 100 && r3 == 0)
        {
            buyButton3.interactable = true;
        }
        else
        {
            buyButton3.interactable = false;
        }
        if (r3 == 1)
        {
            price3.text = "Sold";
            buyButton3.gameObject.SetActive(false);
        }
        //<200
        r4 = PlayerPrefs.GetFloat("r4");
        if (moneyAmount >= 200 && r4 == 0)
        {
            buyButton4.interactable = true;
        }
        else
        {
            buyButton4.interactable = false;
        }
        if (r4 == 1)
        {
            price4.text = "Sold";
            buyButton4.gameObject.SetActive(false);
        }
        //<500
        r5 = PlayerPrefs.GetFloat("r5");
        if (moneyAmount >= 500 && r5 == 0)
        {
            buyButton5.interactable = true;
        }
        else
        {
            buyButton5.interactable = false;
        }
        if (r5 == 1)
        {
            price5.text = "Sold";
            buyButton5.gameObject.SetActive(false);
        }
        //<1000
        r6 = PlayerPrefs.GetFloat("r6");
        // Item 6 costs 1000. A balance of 999 leaves this button disabled, and 1000 or more
        // enables it unless r6 is already 1.
        if (moneyAmount >= 1000 && r6 == 0)
        {
            buyButton6.interactable = true;
            
        }
        else
        {
            buyButton6.interactable = false;
        }
        if (r6 == 1)
        {
            price6.text = "Sold";
            buyButton6.gameObject.SetActive(false);
        }
        //<1500
        r7 = PlayerPrefs.GetFloat("r7");
        if (moneyAmount >= 1500 && r7 == 0)
        {
            buyButton7.interactable = true;
        }
        else
        {
            buyButton7.interactable = false;
        }
        if (r7 == 1)
        {
            price7.text = "Sold";
            buyButton7.gameObject.SetActive(false);
        }
        //<2000
        r8 = PlayerPrefs.GetFloat("r8");
        if (moneyAmount >= 2000 && r8 == 0)
        {
            buyButton8.interactable = true;
        }
        else
        {
            buyButton8.interactable = false;
        }
        if (r8 == 1)
        {
            price8.text = "Sold";
            buyButton8.gameObject.SetActive(false);
        }
        //<3000
        r9 = PlayerPrefs.GetFloat("r9");
        if (moneyAmount >= 3000 && r9 == 0)
        {
            buyButton9.interactable = true;
        }
        else
        {
            buyButton9.interactable = false;
        }
        if (r9 == 1)
        {
            price9.text = "Sold";
            buyButton9.gameObject.SetActive(false);
        }
        //<4000
        r10 = PlayerPrefs.GetFloat("r10");
        if (moneyAmount >= 4000 && r10 == 0)
        {
            buyButton10.interactable = true;
        }
        else
        {
            buyButton10.interactable = false;
        }
        if (r10 == 1)
        {
            price10.text = "Sold";
            buyButton10.gameObject.SetActive(false);
        }
        //<5000
        r11 = PlayerPrefs.GetFloat("r11");
        if (moneyAmount >= 5000 && r11 == 0)
        {
            buyButton11.interactable = true;
        }
        else
        {
            buyButton11.interactable = false;
        }
        if (r11 == 1)
        {
            price11.text = "Sold";
            buyButton11.gameObject.SetActive(false);
        }
        //<6000
        r12 = PlayerPrefs.GetFloat("r12");
        if (moneyAmount >= 6000 && r12 == 0)
        {
            buyButton12.interactable = true;
        }
        else
        {
            buyButton12.interactable = false;
        }
        if (r12 == 1)
        {
            price12.text = "Sold";
            buyButton12.gameObject.SetActive(false);
        }
        //<7000
        r13 = PlayerPrefs.GetFloat("r13");
        if (moneyAmount >= 7000 && r13 == 0)
        {
            buyButton13.interactable = true;
        }
        else
        {
            buyButton13.interactable = false;
        }
        if (r13 == 1)
        {
            price13.text = "Sold";
            buyButton13.gameObject.SetActive(false);
        }
        //<8000
        r14 = PlayerPrefs.GetFloat("r14");
        if (moneyAmount >= 8000 && r14 == 0)
        {
            buyButton14.interactable = true;
        }
        else
        {
            buyButton14.interactable = false;
        }
        if (r14 == 1)
        {
            price14.text = "Sold";
            buyButton14.gameObject.SetActive(false);
        }
        // From this item on, prices rise by 1000 per item, from 9000 up to 18000 for item 24.
        r15 = PlayerPrefs.GetFloat("r15");
        if (moneyAmount >= 9000 && r15 == 0)
        {
            buyButton15.interactable = true;
        }
        else
        {
            buyButton15.interactable = false;
        }
        if (r15 == 1)
        {
            price15.text = "Sold";
            buyButton15.gameObject.SetActive(false);
        }
        r16 = PlayerPrefs.GetFloat("r16");
        if (moneyAmount >= 10000 && r16 == 0)
        {
            buyButton16.interactable = true;
        }
        else
        {
            buyButton16.interactable = false;
        }
        if (r16 == 1)
        {
            price16.text = "Sold";
            buyButton16.gameObject.SetActive(false);
        }
        r17 = PlayerPrefs.GetFloat("r17");
        if (moneyAmount >= 11000 && r17 == 0)
        {
            buyButton17.interactable = true;
        }
        else
        {
            buyButton17.interactable = false;
        }
        if (r17 == 1)
        {
            price17.text = "Sold";
            buyButton17.gameObject.SetActive(false);
        }
        r18 = PlayerPrefs.GetFloat("r18");
        if (moneyAmount >= 12000 && r18 == 0)
        {
            buyButton18.interactable = true;
        }
        else
        {
            buyButton18.interactable = false;
        }
        if (r18 == 1)
        {
            price18.text = "Sold";
            buyButton18.gameObject.SetActive(false);
        }
        r19 = PlayerPrefs.GetFloat("r19");
        if (moneyAmount >= 13000 && r19 == 0)
        {
            buyButton19.interactable = true;
        }
        else
        {
            buyButton19.interactable = false;
        }
        if (r19 == 1)
        {
            price19.text = "Sold";
            buyButton19.gameObject.SetActive(false);
        }
        r20 = PlayerPrefs.GetFloat("r20");
        if (moneyAmount >= 14000 && r20 == 0)
        {
            buyButton20.interactable = true;
        }
        else
        {
            buyButton20.interactable = false;
        }
        if (r20 == 1)
        {
            price20.text = "Sold";
            buyButton20.gameObject.SetActive(false);
        }
        r21 = PlayerPrefs.GetFloat("r21");
        if (moneyAmount >= 15000 && r21 == 0)
        {
            buyButton21.interactable = true;
        }
        else
        {
            buyButton21.interactable = false;
        }
        if (r21 == 1)
        {
            price21.text = "Sold";
            buyButton21.gameObject.SetActive(false);
        }
        r22 = PlayerPrefs.GetFloat("r22");
        if (moneyAmount >= 16000 && r22 == 0)
        {
            buyButton22.interactable = true;
        }
        else
        {
            buyButton22.interactable = false;
        }
        if (r22 == 1)
        {
            price22.text = "Sold";
            buyButton22.gameObject.SetActive(false);
        }
        r23 = PlayerPrefs.GetFloat("r23");
        if (moneyAmount >= 17000 && r23 == 0)
        {
            buyButton23.interactable = true;
        }
        else
        {
            buyButton23.interactable = false;
        }
        if (r23 == 1)
        {
            price23.text = "Sold";
            buyButton23.gameObject.SetActive(false);
        }
        r24 = PlayerPrefs.GetFloat("r24");
        if (moneyAmount >= 18000 && r24 == 0)
        {
            buyButton24.interactable = true;
        }
        else
        {
            buyButton24.interactable = false;
        }
        if (r24 == 1)
        {
            price24.text = "Sold";
            buyButton24.gameObject.SetActive(false);
        }
        r25 = PlayerPrefs.GetFloat("r25");
        // The last item breaks that step: it needs 20000, which is 2000 more than item 24.
        if (moneyAmount >= 20000 && r25 == 0)
        {
            buyButton25.interactable = true;
        }
        else
        {
            buyButton25.interactable = false;
        }
        if (r25 == 1)
        {
            price25.text = "Sold";
            buyButton25.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Deducts 25 from the in-memory balance without checking it here. The only balance test shown
    /// is in Update, which makes buyButton1 interactable only while at least 25 coins remain and r1
    /// is 0.
    /// </summary>
    public void buy1()
    {
        moneyAmount -= 25;
        // The sold flag and the spent coins are saved immediately.
        PlayerPrefs.SetFloat("r1", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        // Label and button change at once, a frame before Update would make the same change from
        // the saved flag.
        price1.text = "Sold";
        buyButton1.gameObject.SetActive(false);
    }
    public void buy2()
    {
        // buy2 through buy25 follow buy1 step for step, each with its own price, flag key, label
        // and button.
        moneyAmount -= 50;
        PlayerPrefs.SetFloat("r2", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price2.text = "Sold";
        buyButton2.gameObject.SetActive(false);
    }
    public void buy3()
    {
        moneyAmount -= 100;
        PlayerPrefs.SetFloat("r3", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price3.text = "Sold";
        buyButton3.gameObject.SetActive(false);
    }
    public void buy4()
    {
        moneyAmount -= 200;
        PlayerPrefs.SetFloat("r4", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price4.text = "Sold";
        buyButton4.gameObject.SetActive(false);
    }
    public void buy5()
    {
        moneyAmount -= 500;
        PlayerPrefs.SetFloat("r5", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price5.text = "Sold";
        buyButton5.gameObject.SetActive(false);
    }
    public void buy6()
    {
        // For example, a balance of 1200 drops to 200, and 200 is saved as the new "Coins" value.
        moneyAmount -= 1000;
        PlayerPrefs.SetFloat("r6", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price6.text = "Sold";
        buyButton6.gameObject.SetActive(false);
    }
    public void buy7()
    {
        moneyAmount -= 1500;
        PlayerPrefs.SetFloat("r7", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price7.text = "Sold";
        buyButton7.gameObject.SetActive(false);
    }
    public void buy8()
    {
        moneyAmount -= 2000;
        PlayerPrefs.SetFloat("r8", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price8.text = "Sold";
        buyButton8.gameObject.SetActive(false);
    }
    public void buy9()
    {
        moneyAmount -= 3000;
        PlayerPrefs.SetFloat("r9", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price9.text = "Sold";
        buyButton9.gameObject.SetActive(false);
    }
    public void buy10()
    {
        moneyAmount -= 4000;
        PlayerPrefs.SetFloat("r10", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price10.text = "Sold";
        buyButton10.gameObject.SetActive(false);
    }
    public void buy11()
    {
        moneyAmount -= 5000;
        PlayerPrefs.SetFloat("r11", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price11.text = "Sold";
        buyButton11.gameObject.SetActive(false);
    }
    public void buy12()
    {
        moneyAmount -= 6000;
        PlayerPrefs.SetFloat("r12", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price12.text = "Sold";
        buyButton12.gameObject.SetActive(false);
    }
    public void buy13()
    {
        // A balance of exactly 7000 leaves 0 after this purchase, which disables every unsold
        // button on the next frame.
        moneyAmount -= 7000;
        PlayerPrefs.SetFloat("r13", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price13.text = "Sold";
        buyButton13.gameObject.SetActive(false);
    }
    public void buy14()
    {
        moneyAmount -= 8000;
        PlayerPrefs.SetFloat("r14", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price14.text = "Sold";
        buyButton14.gameObject.SetActive(false);
    }
    public void buy15()
    {
        moneyAmount -= 9000;
        PlayerPrefs.SetFloat("r15", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price15.text = "Sold";
        buyButton15.gameObject.SetActive(false);
    }
    public void buy16()
    {
        moneyAmount -= 10000;
        PlayerPrefs.SetFloat("r16", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price16.text = "Sold";
        buyButton16.gameObject.SetActive(false);
    }
    public void buy17()
    {
        moneyAmount -= 11000;
        PlayerPrefs.SetFloat("r17", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price17.text = "Sold";
        buyButton17.gameObject.SetActive(false);
    }
    public void buy18()
    {
        moneyAmount -= 12000;
        PlayerPrefs.SetFloat("r18", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price18.text = "Sold";
        buyButton18.gameObject.SetActive(false);
    }
    public void buy19()
    {
        moneyAmount -= 13000;
        PlayerPrefs.SetFloat("r19", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price19.text = "Sold";
        buyButton19.gameObject.SetActive(false);
    }
    public void buy20()
    {
        moneyAmount -= 14000;
        PlayerPrefs.SetFloat("r20", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price20.text = "Sold";
        buyButton20.gameObject.SetActive(false);
    }
    public void buy21()
    {
        moneyAmount -= 15000;
        PlayerPrefs.SetFloat("r21", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price21.text = "Sold";
        buyButton21.gameObject.SetActive(false);
    }
    public void buy22()
    {
        moneyAmount -= 16000;
        PlayerPrefs.SetFloat("r22", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price22.text = "Sold";
        buyButton22.gameObject.SetActive(false);
    }
    public void buy23()
    {
        moneyAmount -= 17000;
        PlayerPrefs.SetFloat("r23", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price23.text = "Sold";
        buyButton23.gameObject.SetActive(false);
    }
    public void buy24()
    {
        moneyAmount -= 18000;
        PlayerPrefs.SetFloat("r24", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price24.text = "Sold";
        buyButton24.gameObject.SetActive(false);
    }
    public void buy25()
    {
        // The deduction for the last item is 20000, matching its threshold in Update and its label
        // in reset.
        moneyAmount -= 20000;
        PlayerPrefs.SetFloat("r25", 1);
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        price25.text = "Sold";
        buyButton25.gameObject.SetActive(false);
    }
    /// <summary>
    /// Saves the balance before loading the next scene, so code there that reads "Coins" sees any
    /// coins spent here. After reset, this writes 0 back under a key that DeleteAll had removed.
    /// </summary>
    public void exitShop()
    {
        PlayerPrefs.SetFloat("Coins", moneyAmount);
        // Loads by scene name, so "MainShop" must be included in the build settings for the load
        // to succeed.
        SceneManager.LoadScene("MainShop");
    }
    /// <summary>
    /// Clears progress in three steps: the balance field, the price labels, then all saved keys.
    /// The next Update reads every flag as 0 and, with a balance of 0, disables every button.
    /// </summary>
    public void reset()
    {
        moneyAmount =0;
        buyButton1.gameObject.SetActive(true);
        // These label texts mirror the thresholds in Update and the amounts in the buy methods.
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
        // DeleteAll removes every PlayerPrefs key, not only "Coins" and the r flags this class
        // uses.
        PlayerPrefs.DeleteAll();
    }

}
