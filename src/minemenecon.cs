/*
 * Runs the game's main menu: a shop, a base upgrade screen, a bonus store and a level picker, each
 * reached through public methods that UI buttons call. All player progress lives in PlayerPrefs,
 * and the "money" key is the shared balance. A purchase method compares that balance with a price
 * set on this component, subtracts the price, plays the buy sound and stores a new flag, count or
 * step. Awake fills in default steps and derived values and hides bought shop buttons, and Start
 * sets the base upgrade levels and sizes two bars. Update then redraws prices, counts, bought
 * states and the balance from PlayerPrefs every frame. Panels switch by toggling four GameObjects,
 * and levels load by build index once LevelsUnlocked, recounted each frame, is high enough.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds only prices, values and UI references set on the component, while progress stays in
/// PlayerPrefs and so outlives scene loads. Every sound call reads the AudioSource on this same
/// GameObject, so one must be attached.
/// </summary>
public class minemenecon : MonoBehaviour
{
    /// <summary>
    /// The eight shop buttons. Each shows its price on the Text found at child 0 of child 0, and
    /// each is hidden once its matching btNbuy key is 1.
    /// </summary>
    public GameObject ItemOneButton;
    public GameObject ItemTwoButton;
    public GameObject ItemThreeButton;
    public GameObject ItemFourButton;
    public GameObject ItemFiveButton;
    public GameObject ItemSixButton;
    public GameObject ItemSevenButton;
    public GameObject ItemEightButton;

    /// <summary>
    /// Activated right before Application.LoadLevel in each LoadLevel method, and only when the
    /// level is open.
    /// </summary>
    public GameObject loading;

    // покупка башен------------------------------
    // общие для всех переменные
    public int zenbt1, zenbt2, zenbt3, zenbt4, zenbt5, zenbt6, zenbt7, zenbt8;
    // переменная для открытия нужного уровня!
    public int LevelsUnlocked;

    /// <summary>
    /// ulhp1 is the value written to the "ulhp1tr" key on purchase, and ulhp1zen is its price. On
    /// ulhp1g, Update hides child 0 and shows child 1 once that key is above zero. Each ulhpN and
    /// ulurN group below uses the same layout.
    /// </summary>
    public int ulhp1, ulhp1zen;
    public GameObject ulhp1g;

    /// <summary>
    /// Same layout as the group above, for the "ulur1tr" key.
    /// </summary>
    public int ulur1, ulur1zen;
    public GameObject ulur1g;

    public int ulhp2, ulhp2zen;
    public GameObject ulhp2g;

    public int ulur2, ulur2zen;
    public GameObject ulur2g;

    public int ulhp3, ulhp3zen;
    public GameObject ulhp3g;

    public int ulur3, ulur3zen;
    public GameObject ulur3g;

    public int ulhp4, ulhp4zen;
    public GameObject ulhp4g;

    public int ulur4, ulur4zen;
    public GameObject ulur4g;

    public int ulhp5, ulhp5zen;
    public GameObject ulhp5g;

    public int ulur5, ulur5zen;
    public GameObject ulur5g;

    public int ulhp6, ulhp6zen;
    public GameObject ulhp6g;

    public int ulur6, ulur6zen;
    public GameObject ulur6g;

    public int ulhp7, ulhp7zen;
    public GameObject ulhp7g;

    public int ulur7, ulur7zen;
    public GameObject ulur7g;

    public int ulhp8, ulhp8zen;
    public GameObject ulhp8g;

    public int ulur8, ulur8zen;
    public GameObject ulur8g;

    /// <summary>
    /// Shows the "money" key, and Update rewrites it every frame.
    /// </summary>
    public Text MoneyText;

    // улучшения башен+++++++++++++++++++++++++++

    // покупка новых тачек из магаза
    public GameObject shop;

    //улучшение базы
    public int damagebashmaxlevel;
    /// <summary>
    /// Cap used by taparmorbash: it only buys while the stored level is below this value. Its
    /// branches step from level 1 up to 5 only, so nothing is bought past level 5 whatever this is
    /// set to.
    /// </summary>
    public int armorbashmaxlevel;

    /// <summary>
    /// Base damage for each level. The value matching the new level goes into "bashdamage" when
    /// tapdamagebash reaches it, and Start writes the level 1 value.
    /// </summary>
    public int znachdamage1;
    public int znachdamage2;
    public int znachdamage3;
    public int znachdamage4;
    public int znachdamage5;

    /// <summary>
    /// Base armor for each level, stored in "basharmor" by taparmorbash and, at level 1, by Start.
    /// </summary>
    public int znacharmor1;
    public int znacharmor2;
    public int znacharmor3;
    public int znacharmor4;
    public int znacharmor5;

    /// <summary>
    /// Price of reaching damage level N. At level L the label and the purchase both use the price
    /// of level L+1.
    /// </summary>
    public int zendamagebashlevel1;
    public int zendamagebashlevel2;
    public int zendamagebashlevel3;
    public int zendamagebashlevel4;
    public int zendamagebashlevel5;

    /// <summary>
    /// Price of reaching armor level N, read the same way as the damage prices.
    /// </summary>
    public int zenarmorbashlevel1;
    public int zenarmorbashlevel2;
    public int zenarmorbashlevel3;
    public int zenarmorbashlevel4;
    public int zenarmorbashlevel5;

    /// <summary>
    /// Bars whose Y scale is set to the matching level times 60 by Start, tapdamagebash and
    /// taparmorbash.
    /// </summary>
    public GameObject poldamage;
    public GameObject polarmor;

    /// <summary>
    /// Show the next level's price, or "X" at level 5; Update writes them.
    /// </summary>
    public Text damagebashzen;
    public Text armorbashzen;

    /// <summary>
    /// Last computed Y scales of the two bars, level times 60.
    /// </summary>
    public float polosadam;
    public float polosaarmor;

    /// <summary>
    /// MainPanel and levels are toggled against each other, and against shop and bonusemag, by the
    /// panel methods.
    /// </summary>
    public GameObject MainPanel;
    public GameObject levels;

    // бонус 2 +++++++++++++++++++++++++

    // для усоверщенствование
    public int zenulb2time1, zenulb2time2;

    /// <summary>
    /// Bonus 2 duration written to "ulbon2time" for steps 1, 2 and 3 of "ultimeb2". zenulb2time1
    /// and zenulb2time2 above are the prices of going from step 1 to 2 and from step 2 to 3.
    /// </summary>
    public int znb2time1, znb2time2, znb2time3;

    public int zenulb2uron1, zenulb2uron2;

    /// <summary>
    /// Bonus 2 damage written to "ulbon2uron" for steps 1, 2 and 3 of "uluronb2". zenulb2uron1 and
    /// zenulb2uron2 are the prices of the two steps.
    /// </summary>
    public int znb2uron1, znb2uron2, znb2uron3;

    /// <summary>
    /// Its Text at child 1 / child 0 shows the next price or "X", and a Text three levels below
    /// that shows "step/max".
    /// </summary>
    public GameObject BonusTwoTimePanel;

    /// <summary>
    /// Same layout as BonusTwoTimePanel, driven by "uluronb2".
    /// </summary>
    public GameObject BonusTwoDamagePanel;
    //---------------------------------------------
    // бонус кнопка для покупки

    public int zenbon2;

    /// <summary>
    /// Bonus 2 buy button. Its child 0 Text shows zenbon2 and its child 1 Text shows the owned
    /// count from "bon2".
    /// </summary>
    public GameObject butb2;

    /// <summary>
    /// Top step of the bonus 2 time upgrade. ulb2time acts only while "ultimeb2" is below it, and
    /// it is the denominator of the "step/max" label. Transitions are written for 1→2 and 2→3 only.
    /// </summary>
    public int colb2ultime = 3;

    /// <summary>
    /// Top step of the bonus 2 damage upgrade, used the same way by ulb2uron and the label.
    /// </summary>
    public int colb2uluron = 3;

    /// <summary>
    /// Second balance label, refreshed together with MoneyText.
    /// </summary>
    public GameObject money22;


    /// <summary>
    /// Bonus store panel, shown only by OpenBonusPanel and hidden by the other panel methods.
    /// </summary>
    public GameObject bonusemag;

    // бонус 1 ++++++++++++++++++++++++
    public int zenbon1time;

    /// <summary>
    /// Bonus 1 duration copied into "timebon1" at step 1 of "utimebon1". znbon1time2 below is used
    /// at step 2, and zenbon1time is the one-time price of reaching step 2.
    /// </summary>
    public int znbon1time1;

    public int znbon1time2;

    /// <summary>
    /// Price of one bonus 1 charge, which adds to the "bon1" count.
    /// </summary>
    public int zen1shtbon1;

    /// <summary>
    /// Bonus 1 time upgrade button; Update writes its price or "X" into the Text at child 1 / child
    /// 0.
    /// </summary>
    public GameObject ulbon1time;

    /// <summary>
    /// Child 0 Text shows the charge price, and child 1 Text shows the owned count.
    /// </summary>
    public GameObject buybonn1;

    // звуки
    public AudioClip buy;

    /// <summary>
    /// Played on every navigation tap and every LoadLevel call, open or locked; lockk plays after
    /// it when a level is locked.
    /// </summary>
    public AudioClip click;

    public AudioClip lockk;

    /// <summary>
    /// Buys one charge of bonus 1. With too little money nothing happens, not even a sound, and the
    /// count has no upper bound.
    /// </summary>
    public void buybon1()
    {
        // покупаем разовый
        if (PlayerPrefs.GetInt("money") >= zen1shtbon1)
        {
            // The balance is read again here instead of being kept from the check, so both reads
            // see the same key within the one call.
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zen1shtbon1);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            // A missing "bon1" key reads as 0, so the first purchase stores 1.
            PlayerPrefs.SetInt("bon1", PlayerPrefs.GetInt("bon1") + 1);
        }
    }

    /// <summary>
    /// One-time upgrade of bonus 1 duration from step 1 to step 2, followed by writing the duration
    /// for whatever step is now stored into "timebon1". Awake turns an unset step into 1; if the
    /// key is still 0 here, nothing is bought and "timebon1" is left alone.
    /// </summary>
    public void ultimebon1()
    {
        // бустер бона 1 (увеличив время)

        if (PlayerPrefs.GetInt("utimebon1") == 1 && PlayerPrefs.GetInt("money") >= zenbon1time)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenbon1time);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("utimebon1", 2);
        }
        // Runs even when the purchase failed, so a tap without money still refreshes "timebon1"
        // with the step 1 value.
        if (PlayerPrefs.GetInt("utimebon1") == 1)
        {
            PlayerPrefs.SetInt("timebon1", znbon1time1);
        }
        // Example: at step 1 with enough money, the block above stores step 2, the step 1 test
        // fails, and this writes znbon1time2.
        if (PlayerPrefs.GetInt("utimebon1") == 2)
        {
            PlayerPrefs.SetInt("timebon1", znbon1time2);
        }
    }

    /// <summary>
    /// Raises the bonus 2 time step by one per tap, up to colb2ultime. It charges zenulb2time1 for
    /// 1→2 and zenulb2time2 for 2→3, then stores the duration of the resulting step in
    /// "ulbon2time". At or above the cap the whole method does nothing, including the refresh.
    /// </summary>
    public void ulb2time()
    {
        // бонус 2 увеличить время

        // а это цены
        if (PlayerPrefs.GetInt("ultimeb2") < colb2ultime)
        {
            // Step 2 is tested before step 1 so that one tap moves one step. At step 1 with money
            // for both, the step 2 test fails, and then the step 1 branch moves to 2. With the
            // tests reversed, the newly written 2 would match the next test and charge
            // zenulb2time2 in the same tap.
            if (PlayerPrefs.GetInt("ultimeb2") == 2)
            {
                if (PlayerPrefs.GetInt("money") >= zenulb2time2)
                {
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenulb2time2);
                    GetComponent<AudioSource>().PlayOneShot(buy, 1f);
                    PlayerPrefs.SetInt("ultimeb2", 3);
                }
            }
            if (PlayerPrefs.GetInt("ultimeb2") == 1)
            {
                if (PlayerPrefs.GetInt("money") >= zenulb2time1)
                {
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenulb2time1);
                    GetComponent<AudioSource>().PlayOneShot(buy, 1f);
                    PlayerPrefs.SetInt("ultimeb2", 2);
                }
            }
            // а это вывод результата увеличенного
            if (PlayerPrefs.GetInt("ultimeb2") == 1)
            {
                // Steps map to durations as 1 → znb2time1, 2 → znb2time2 and 3 → znb2time3.
                // Example: from step 2 with enough money, the tap stores step 3 and then
                // znb2time3.
                PlayerPrefs.SetInt("ulbon2time", znb2time1);
            }
            if (PlayerPrefs.GetInt("ultimeb2") == 2)
            {
                PlayerPrefs.SetInt("ulbon2time", znb2time2);
            }
            if (PlayerPrefs.GetInt("ultimeb2") == 3)
            {
                PlayerPrefs.SetInt("ulbon2time", znb2time3);
            }
        }
    }

    /// <summary>
    /// Uses the same per-tap step logic as ulb2time for bonus 2 damage, on "uluronb2" with prices
    /// zenulb2uron1 and zenulb2uron2 and cap colb2uluron. Here the write of "ulbon2uron" sits
    /// outside the cap check, so it runs on every tap, including at the top step.
    /// </summary>
    public void ulb2uron()
    {
        // бонус 2 увеличить урон

        // а это цены
        if (PlayerPrefs.GetInt("uluronb2") < colb2uluron)
        {
            // Step 2 is tested before step 1 so a single tap can't climb two steps, as in
            // ulb2time.
            if (PlayerPrefs.GetInt("uluronb2") == 2)
            {
                if (PlayerPrefs.GetInt("money") >= zenulb2uron2)
                {
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenulb2uron2);
                    GetComponent<AudioSource>().PlayOneShot(buy, 1f);
                    PlayerPrefs.SetInt("uluronb2", 3);
                }
            }
            if (PlayerPrefs.GetInt("uluronb2") == 1)
            {
                if (PlayerPrefs.GetInt("money") >= zenulb2uron1)
                {
                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenulb2uron1);
                    GetComponent<AudioSource>().PlayOneShot(buy, 1f);
                    PlayerPrefs.SetInt("uluronb2", 2);
                }
            }
        }
        // а это вывод результата увеличенного
        if (PlayerPrefs.GetInt("uluronb2") == 1)
        {
            // Example: a player at step 3 who taps again buys nothing, but "ulbon2uron" is
            // rewritten with znb2uron3.
            PlayerPrefs.SetInt("ulbon2uron", znb2uron1);
        }
        if (PlayerPrefs.GetInt("uluronb2") == 2)
        {
            PlayerPrefs.SetInt("ulbon2uron", znb2uron2);
        }
        if (PlayerPrefs.GetInt("uluronb2") == 3)
        {
            PlayerPrefs.SetInt("ulbon2uron", znb2uron3);
        }
    }

    /// <summary>
    /// Buys one bonus 2 charge, which adds to the "bon2" count shown on butb2. There is no cap, and
    /// nothing happens without enough money.
    /// </summary>
    public void BuyBonusTwo()
    {
        if (PlayerPrefs.GetInt("money") >= zenbon2)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenbon2);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("bon2", PlayerPrefs.GetInt("bon2") + 1);
        }
    }

    // Use this for initialization
    private void Awake()
    {
        // Time.timeScale is global and survives scene loads, so this returns the menu to normal
        // speed whatever value the previous scene left.
        Time.timeScale = 1;

        // A missing key reads as 0, and mapping 0 to 1 makes step 1 the start of a new save.
        // ultimebon1 and the Update labels handle only steps 1 and 2.
        if (PlayerPrefs.GetInt("utimebon1") == 0)
        {
            PlayerPrefs.SetInt("utimebon1", 1);
        }
        if (PlayerPrefs.GetInt("utimebon1") == 1)
        {
            // Writes the duration on every load, so a changed znbon1time1 or znbon1time2 reaches
            // "timebon1" the next time the menu opens.
            PlayerPrefs.SetInt("timebon1", znbon1time1);
        }
        if (PlayerPrefs.GetInt("utimebon1") == 2)
        {
            PlayerPrefs.SetInt("timebon1", znbon1time2);
        }

        // бонус для первого улучшения и прогрузки ++++

        if (PlayerPrefs.GetInt("ultimeb2") == 0)
        {
            // Same 0→1 default for the bonus 2 steps. ulb2time and ulb2uron have price branches
            // only for steps 1 and 2, so a step left at 0 could never be raised.
            PlayerPrefs.SetInt("ultimeb2", 1);
        }
        if (PlayerPrefs.GetInt("uluronb2") == 0)
        {
            PlayerPrefs.SetInt("uluronb2", 1);
        }
        // бонус для первого улучшения и прогрузки |||
        // покупка башен------------------------------

        PlayerPrefs.SetInt("bt1buy", 1);

        //----------------------------

        // буст бона 2
        if (PlayerPrefs.GetInt("uluronb2") == 1)
        {
            // The derived damage is rewritten on every Awake from the stored step, step 1 →
            // znb2uron1 and so on; a step outside 1 to 3 leaves the key as it was.
            PlayerPrefs.SetInt("ulbon2uron", znb2uron1);
        }
        if (PlayerPrefs.GetInt("uluronb2") == 2)
        {
            PlayerPrefs.SetInt("ulbon2uron", znb2uron2);
        }
        if (PlayerPrefs.GetInt("uluronb2") == 3)
        {
            PlayerPrefs.SetInt("ulbon2uron", znb2uron3);
        }

        // буст времени бона 2
        if (PlayerPrefs.GetInt("ultimeb2") == 1)
        {
            // The duration is derived the same way from "ultimeb2".
            PlayerPrefs.SetInt("ulbon2time", znb2time1);
        }
        if (PlayerPrefs.GetInt("ultimeb2") == 2)
        {
            PlayerPrefs.SetInt("ulbon2time", znb2time2);
        }
        if (PlayerPrefs.GetInt("ultimeb2") == 3)
        {
            PlayerPrefs.SetInt("ulbon2time", znb2time3);
        }

        // обновление цен ++++++++++++++++++
        //для башен++++

        ItemOneButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = zenbt1.ToString();
        // Each price label sits at child 0 of child 0 of its button, so the button hierarchy must
        // keep that shape for this lookup to work.
        ItemTwoButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = zenbt2.ToString();
        ItemThreeButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = zenbt3.ToString();
        ItemFourButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = zenbt4.ToString();
        ItemFiveButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = zenbt5.ToString();
        ItemSixButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = zenbt6.ToString();
        ItemSevenButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = zenbt7.ToString();
        ItemEightButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = zenbt8.ToString();

        //---------

        if (PlayerPrefs.GetInt("bt1buy") == 1)
        {
            // "bt1buy" was set to 1 a few lines above, so the first shop button is hidden on every
            // load.
            ItemOneButton.SetActive(false);
        }

        // The other buttons stay visible until their btNbuy key is exactly 1, which the matching
        // PurchaseItem method writes.
        if (PlayerPrefs.GetInt("bt2buy") == 1)
        {
            ItemTwoButton.SetActive(false);
        }

        if (PlayerPrefs.GetInt("bt3buy") == 1)
        {
            ItemThreeButton.SetActive(false);
        }

        if (PlayerPrefs.GetInt("bt4buy") == 1)
        {
            ItemFourButton.SetActive(false);
        }

        if (PlayerPrefs.GetInt("bt5buy") == 1)
        {
            ItemFiveButton.SetActive(false);
        }

        if (PlayerPrefs.GetInt("bt6buy") == 1)
        {
            ItemSixButton.SetActive(false);
        }

        if (PlayerPrefs.GetInt("bt7buy") == 1)
        {
            ItemSevenButton.SetActive(false);
        }

        if (PlayerPrefs.GetInt("bt8buy") == 1)
        {
            ItemEightButton.SetActive(false);
        }


        //--------------------
    }

    /// <summary>
    /// Buys shop item 1. It takes zenbt1, sets "bt1buy" to 1 and hides the button at once so it
    /// can't be tapped again, and Awake hides it on later loads. PurchaseItemTwo to
    /// PurchaseItemEight repeat this with their own price, key and button.
    /// </summary>
    public void PurchaseItemOne()
    {
        // Example: with money 500 and zenbt1 300, the tap leaves 200; with money 299 it does
        // nothing.
        if (PlayerPrefs.GetInt("money") >= zenbt1)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenbt1);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);

            PlayerPrefs.SetInt("bt1buy", 1);
            ItemOneButton.SetActive(false);
        }
    }

    public void PurchaseItemTwo()
    {
        // Same pattern with zenbt2, "bt2buy" and ItemTwoButton.
        if (PlayerPrefs.GetInt("money") >= zenbt2)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenbt2);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);

            PlayerPrefs.SetInt("bt2buy", 1);
            ItemTwoButton.SetActive(false);
        }
    }

    public void PurchaseItemThree()
    {
        if (PlayerPrefs.GetInt("money") >= zenbt3)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenbt3);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("bt3buy", 1);
            ItemThreeButton.SetActive(false);
        }
    }

    public void PurchaseItemFour()
    {
        if (PlayerPrefs.GetInt("money") >= zenbt4)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenbt4);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("bt4buy", 1);
            ItemFourButton.SetActive(false);
        }
    }

    public void PurchaseItemFive()
    {
        if (PlayerPrefs.GetInt("money") >= zenbt5)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenbt5);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("bt5buy", 1);
            ItemFiveButton.SetActive(false);
        }
    }

    public void PurchaseItemSix()
    {
        if (PlayerPrefs.GetInt("money") >= zenbt6)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenbt6);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("bt6buy", 1);
            ItemSixButton.SetActive(false);
        }
    }

    public void PurchaseItemSeven()
    {
        if (PlayerPrefs.GetInt("money") >= zenbt7)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenbt7);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("bt7buy", 1);
            ItemSevenButton.SetActive(false);
        }
    }

    public void PurchaseItemEight()
    {
        if (PlayerPrefs.GetInt("money") >= zenbt8)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenbt8);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("bt8buy", 1);
            ItemEightButton.SetActive(false);
        }
    }


    // -----------------------------

    private void Start()
    {
        // прогрузка максимал уровней улучшений++++++++++++++++++++++++++
        if (PlayerPrefs.GetInt("damagebashlevel") == 0)
        {
            // A missing level reads as 0 and becomes 1, so a new save starts both base upgrades at
            // level 1 before the bars are sized.
            PlayerPrefs.SetInt("damagebashlevel", 1);
        }
        if (PlayerPrefs.GetInt("damagebashlevel") == 1)
        {
            // Only level 1 rewrites "bashdamage" here. Higher levels keep the value stored when
            // tapdamagebash reached them.
            PlayerPrefs.SetInt("bashdamage", znachdamage1);
        }

        if (PlayerPrefs.GetInt("armorbashlevel") == 0)
        {
            // Same default for armor; "basharmor" is written here only at level 1.
            PlayerPrefs.SetInt("armorbashlevel", 1);
        }
        if (PlayerPrefs.GetInt("armorbashlevel") == 1)
        {
            PlayerPrefs.SetInt("basharmor", znacharmor1);
        }

        // работа с полосками
        polosadam = PlayerPrefs.GetInt("damagebashlevel") * 60;
        // Bars scale linearly with level: level 1 gives a Y scale of 60, level 3 gives 180 and
        // level 5 gives 300. The int product is stored as a float.
        polosaarmor = PlayerPrefs.GetInt("armorbashlevel") * 60;

        // localScale is a struct value, so the whole Vector3 is rebuilt, keeping X and Z and
        // replacing only Y.
        poldamage.GetComponent<RectTransform>().localScale = new Vector3(poldamage.GetComponent<RectTransform>().localScale.x, polosadam, poldamage.GetComponent<RectTransform>().localScale.z);
        polarmor.GetComponent<RectTransform>().localScale = new Vector3(polarmor.GetComponent<RectTransform>().localScale.x, polosaarmor, polarmor.GetComponent<RectTransform>().localScale.z);

        // прогрузка максимал уровней улучшений-------------------------
    }

    /// <summary>
    /// Opens the level picker in place of the main panel. shop and bonusemag are not touched, so
    /// either stays as it was.
    /// </summary>
    public void taplevels()
    {
        // нажимаем кнопку в главном меню уровня
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        levels.SetActive(true);
        MainPanel.SetActive(false);
    }

    /// <summary>
    /// Reverse of taplevels: hides the picker and shows the main panel again.
    /// </summary>
    public void taposn()
    {
        // нажимаем кнопку в главном меню уровня
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        levels.SetActive(false);
        MainPanel.SetActive(true);
    }

    /// <summary>
    /// Raises base damage by one level per tap while below damagebashmaxlevel. It charges the next
    /// level's price and stores that level's damage value, then resizes both bars whether or not
    /// anything was bought.
    /// </summary>
    public void tapdamagebash()
    {
        // улучшения базы макисмальным уровнем
        // дефолт максимальный лвл улучшения

        if (PlayerPrefs.GetInt("damagebashlevel") < damagebashmaxlevel)
        {
            // проверка цен и макисмального уровня

            if (PlayerPrefs.GetInt("damagebashlevel") == 4 && PlayerPrefs.GetInt("money") >= zendamagebashlevel5)
            {
                // Branches run from level 4 down to 1 so one tap moves one level: from level 1,
                // only the last branch fires, because the higher tests were already passed. Tested
                // upward, each new level would match the next branch, and one tap would buy every
                // level the balance covers.
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zendamagebashlevel5);
                GetComponent<AudioSource>().PlayOneShot(buy, 1f);
                PlayerPrefs.SetInt("bashdamage", znachdamage5);
                PlayerPrefs.SetInt("damagebashlevel", 5);
            }
            if (PlayerPrefs.GetInt("damagebashlevel") == 3 && PlayerPrefs.GetInt("money") >= zendamagebashlevel4)
            {
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zendamagebashlevel4);
                GetComponent<AudioSource>().PlayOneShot(buy, 1f);
                PlayerPrefs.SetInt("bashdamage", znachdamage4);
                PlayerPrefs.SetInt("damagebashlevel", 4);
            }
            if (PlayerPrefs.GetInt("damagebashlevel") == 2 && PlayerPrefs.GetInt("money") >= zendamagebashlevel3)
            {
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zendamagebashlevel3);
                GetComponent<AudioSource>().PlayOneShot(buy, 1f);
                PlayerPrefs.SetInt("bashdamage", znachdamage3);
                PlayerPrefs.SetInt("damagebashlevel", 3);
            }
            if (PlayerPrefs.GetInt("damagebashlevel") == 1 && PlayerPrefs.GetInt("money") >= zendamagebashlevel2)
            {
                // Example: level 1, money 1000 and zendamagebashlevel2 400 give money 600,
                // "bashdamage" = znachdamage2, level 2 and a bar Y of 120.
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zendamagebashlevel2);
                GetComponent<AudioSource>().PlayOneShot(buy, 1f);
                PlayerPrefs.SetInt("bashdamage", znachdamage2);
                PlayerPrefs.SetInt("damagebashlevel", 2);
            }
        }
        // работа с полосками
        polosadam = PlayerPrefs.GetInt("damagebashlevel") * 60;
        polosaarmor = PlayerPrefs.GetInt("armorbashlevel") * 60;

        // Both bars are redrawn here, though only the damage level can have changed.
        poldamage.GetComponent<RectTransform>().localScale = new Vector3(poldamage.GetComponent<RectTransform>().localScale.x, polosadam, poldamage.GetComponent<RectTransform>().localScale.z);
        polarmor.GetComponent<RectTransform>().localScale = new Vector3(polarmor.GetComponent<RectTransform>().localScale.x, polosaarmor, polarmor.GetComponent<RectTransform>().localScale.z);
    }

    /// <summary>
    /// Armor counterpart of tapdamagebash, using "armorbashlevel", the zenarmorbashlevel prices and
    /// the znacharmor values, with the same top-down branch order.
    /// </summary>
    public void taparmorbash()
    {
        // улучшения базы макисмальным уровнем
        // дефолт максимальный лвл улучшения

        if (PlayerPrefs.GetInt("armorbashlevel") < armorbashmaxlevel)
        {
            // проверка цен и макисмального уровня

            if (PlayerPrefs.GetInt("armorbashlevel") == 4 && PlayerPrefs.GetInt("money") >= zenarmorbashlevel5)
            {
                // Level 4 → 5 is tested first, for the same one-level-per-tap reason as in
                // tapdamagebash.
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenarmorbashlevel5);
                GetComponent<AudioSource>().PlayOneShot(buy, 1f);
                PlayerPrefs.SetInt("basharmor", znacharmor5);
                PlayerPrefs.SetInt("armorbashlevel", 5);
            }
            if (PlayerPrefs.GetInt("armorbashlevel") == 3 && PlayerPrefs.GetInt("money") >= zenarmorbashlevel4)
            {
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenarmorbashlevel4);
                GetComponent<AudioSource>().PlayOneShot(buy, 1f);
                PlayerPrefs.SetInt("basharmor", znacharmor4);
                PlayerPrefs.SetInt("armorbashlevel", 4);
            }
            if (PlayerPrefs.GetInt("armorbashlevel") == 2 && PlayerPrefs.GetInt("money") >= zenarmorbashlevel3)
            {
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenarmorbashlevel3);
                GetComponent<AudioSource>().PlayOneShot(buy, 1f);
                PlayerPrefs.SetInt("basharmor", znacharmor3);
                PlayerPrefs.SetInt("armorbashlevel", 3);
            }
            if (PlayerPrefs.GetInt("armorbashlevel") == 1 && PlayerPrefs.GetInt("money") >= zenarmorbashlevel2)
            {
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - zenarmorbashlevel2);
                GetComponent<AudioSource>().PlayOneShot(buy, 1f);
                PlayerPrefs.SetInt("basharmor", znacharmor2);
                PlayerPrefs.SetInt("armorbashlevel", 2);
            }
        }

        // работа с полосками
        polosadam = PlayerPrefs.GetInt("damagebashlevel") * 60;
        polosaarmor = PlayerPrefs.GetInt("armorbashlevel") * 60;

        // Both bars are redrawn, so the damage bar also follows its stored level.
        poldamage.GetComponent<RectTransform>().localScale = new Vector3(poldamage.GetComponent<RectTransform>().localScale.x, polosadam, poldamage.GetComponent<RectTransform>().localScale.z);
        polarmor.GetComponent<RectTransform>().localScale = new Vector3(polarmor.GetComponent<RectTransform>().localScale.x, polosaarmor, polarmor.GetComponent<RectTransform>().localScale.z);
    }

    /// <summary>
    /// Returns to the main panel from any of the other three panels by hiding all of them.
    /// </summary>
    public void backm()
    {
        bonusemag.SetActive(false);
        shop.SetActive(false);
        levels.SetActive(false);
        MainPanel.SetActive(true);
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
    }

    /// <summary>
    /// Shows the shop and hides the other three panels.
    /// </summary>
    public void shopp()
    {
        bonusemag.SetActive(false);
        shop.SetActive(true);
        levels.SetActive(false);
        MainPanel.SetActive(false);
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
    }
    /// <summary>
    /// Sets the same panel states as shopp.
    /// </summary>
    public void OpenBotsPanel()
    {
        bonusemag.SetActive(false);
        shop.SetActive(true);
        levels.SetActive(false);
        MainPanel.SetActive(false);
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
    }

    /// <summary>
    /// Shows the bonus store and hides the shop, the level picker and the main panel.
    /// </summary>
    public void OpenBonusPanel()
    {
        bonusemag.SetActive(true);
        shop.SetActive(false);
        levels.SetActive(false);
        MainPanel.SetActive(false);
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
    }


    //Улучшения ++++++++++++++++++++
    public void UpgradeHpOne()
    {
        // One-time purchase: the "ulhp1tr" key must still be 0 and the balance must cover
        // ulhp1zen. The stored value is ulhp1 itself, and both this check and Update treat any
        // value above zero as bought. ulhp1 must therefore be positive for the purchase to show as
        // bought and to block a second buy. The other UpgradeHp and UpgradeDamage methods repeat
        // this with their own number.
        if (PlayerPrefs.GetInt("ulhp1tr") == 0 && PlayerPrefs.GetInt("money") >= ulhp1zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulhp1zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulhp1tr", ulhp1);
        }

    }

    public void UpgradeDamageOne()
    {
        // Same rule as UpgradeHpOne, for the "ulur1tr" key, ulur1 and ulur1zen.
        if (PlayerPrefs.GetInt("ulur1tr") == 0 && PlayerPrefs.GetInt("money") >= ulur1zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulur1zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulur1tr", ulur1);
        }

    }

    public void UpgradeHpTwo()
    {
        if (PlayerPrefs.GetInt("ulhp2tr") == 0 && PlayerPrefs.GetInt("money") >= ulhp2zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulhp2zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulhp2tr", ulhp2);
        }

    }

    public void UpgradeDamageTwo()
    {
        if (PlayerPrefs.GetInt("ulur2tr") == 0 && PlayerPrefs.GetInt("money") >= ulur2zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulur2zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulur2tr", ulur2);
        }

    }

    public void UpgradeHpThree()
    {
        if (PlayerPrefs.GetInt("ulhp3tr") == 0 && PlayerPrefs.GetInt("money") >= ulhp3zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulhp3zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulhp3tr", ulhp3);
        }

    }

    public void UpgradeDamageThree()
    {
        if (PlayerPrefs.GetInt("ulur3tr") == 0 && PlayerPrefs.GetInt("money") >= ulur3zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulur3zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulur3tr", ulur3);
        }

    }

    public void UpgradeHpFour()
    {
        if (PlayerPrefs.GetInt("ulhp4tr") == 0 && PlayerPrefs.GetInt("money") >= ulhp4zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulhp4zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulhp4tr", ulhp4);
        }

    }

    public void UpgradeDamageFour()
    {
        if (PlayerPrefs.GetInt("ulur4tr") == 0 && PlayerPrefs.GetInt("money") >= ulur4zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulur4zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulur4tr", ulur4);
        }

    }

    public void UpgradeHpFive()
    {
        if (PlayerPrefs.GetInt("ulhp5tr") == 0 && PlayerPrefs.GetInt("money") >= ulhp5zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulhp5zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulhp5tr", ulhp5);
        }

    }

    public void UpgradeDamageFive()
    {
        if (PlayerPrefs.GetInt("ulur5tr") == 0 && PlayerPrefs.GetInt("money") >= ulur5zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulur5zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulur5tr", ulur5);
        }

    }

    public void UpgradeHpSix()
    {
        if (PlayerPrefs.GetInt("ulhp6tr") == 0 && PlayerPrefs.GetInt("money") >= ulhp6zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulhp6zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulhp6tr", ulhp6);
        }

    }

    public void UpgradeDamageSix()
    {
        if (PlayerPrefs.GetInt("ulur6tr") == 0 && PlayerPrefs.GetInt("money") >= ulur6zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulur6zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulur6tr", ulur6);
        }

    }

    public void UpgradeHpSeven()
    {
        if (PlayerPrefs.GetInt("ulhp7tr") == 0 && PlayerPrefs.GetInt("money") >= ulhp7zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulhp7zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulhp7tr", ulhp7);
        }

    }

    public void UpgradeDamageSeven()
    {
        if (PlayerPrefs.GetInt("ulur7tr") == 0 && PlayerPrefs.GetInt("money") >= ulur7zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulur7zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulur7tr", ulur7);
        }

    }

    public void UpgradeHpEight()
    {
        if (PlayerPrefs.GetInt("ulhp8tr") == 0 && PlayerPrefs.GetInt("money") >= ulhp8zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulhp8zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulhp8tr", ulhp8);
        }

    }

    public void UpgradeDamageEight()
    {
        if (PlayerPrefs.GetInt("ulur8tr") == 0 && PlayerPrefs.GetInt("money") >= ulur8zen)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - ulur8zen);
            GetComponent<AudioSource>().PlayOneShot(buy, 1f);
            PlayerPrefs.SetInt("ulur8tr", ulur8);
        }

    }

    /// <summary>
    /// Plays the click and, if LevelsUnlocked is at least 1, shows loading and loads build index 1;
    /// otherwise it plays the lock sound as well. LoadLevelTwo to LoadLevelEighteen do the same,
    /// each with its own number as both threshold and scene index.
    /// </summary>
    public void LoadLevelOne()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);

        // Update recounts LevelsUnlocked as the sum of the lev1 to lev18 keys plus one. With no
        // lev keys stored it is 1, and with lev1 and lev2 each at 1 it is 3, which opens levels 1
        // to 3. Before the first Update it still holds the value set on the component.
        if (LevelsUnlocked >= 1)
        {
            loading.SetActive(true);
            Application.LoadLevel(1);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelTwo()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        // Opens only when the recount reaches 2 or more.
        if (LevelsUnlocked >= 2)
        {
            loading.SetActive(true);
            Application.LoadLevel(2);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelThree()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 3)
        {
            loading.SetActive(true);
            Application.LoadLevel(3);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelFour()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 4)
        {
            loading.SetActive(true);
            Application.LoadLevel(4);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelFive()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 5)
        {
            loading.SetActive(true);
            Application.LoadLevel(5);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelSix()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 6)
        {
            loading.SetActive(true);
            Application.LoadLevel(6);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelSeven()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 7)
        {
            loading.SetActive(true);
            Application.LoadLevel(7);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelEight()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 8)
        {
            loading.SetActive(true);
            Application.LoadLevel(8);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelNine()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 9)
        {
            loading.SetActive(true);
            Application.LoadLevel(9);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelTen()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 10)
        {
            loading.SetActive(true);
            Application.LoadLevel(10);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelEleven()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 11)
        {
            loading.SetActive(true);
            Application.LoadLevel(11);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelTwelve()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 12)
        {
            loading.SetActive(true);
            Application.LoadLevel(12);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelThirteen()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 13)
        {
            loading.SetActive(true);
            Application.LoadLevel(13);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelFourteen()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 14)
        {
            loading.SetActive(true);
            Application.LoadLevel(14);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelFifteen()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 15)
        {
            loading.SetActive(true);
            Application.LoadLevel(15);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelSixteen()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 16)
        {
            loading.SetActive(true);
            Application.LoadLevel(16);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelSeventeen()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 17)
        {
            loading.SetActive(true);
            Application.LoadLevel(17);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    public void LoadLevelEighteen()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1f);
        if (LevelsUnlocked >= 18)
        {
            loading.SetActive(true);
            Application.LoadLevel(18);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(lockk, 1f);
        }
    }

    // Update is called once per frame
    private void Update()
    {
        // Every label here is rebuilt each frame from PlayerPrefs, so purchase methods only need
        // to write keys and the UI follows on the next frame.
        if (PlayerPrefs.GetInt("utimebon1") == 1)
        {
            // At step 1 the button shows the upgrade price, and at step 2 it shows "X"; any other
            // value leaves the text as it was.
            ulbon1time.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = zenbon1time + "$";
        }
        if (PlayerPrefs.GetInt("utimebon1") == 2)
        {
            ulbon1time.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = "X";
        }

        // The bonus 1 price and the owned count from "bon1", refreshed every frame so buybon1
        // shows its new count.
        buybonn1.transform.GetChild(0).GetComponent<Text>().text = zen1shtbon1 + "$";
        buybonn1.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("bon1").ToString();

        // Shows the next damage level's price, so level L shows the price of level L+1. Example:
        // at level 3 the text is zendamagebashlevel4, and at level 5 it is "X".
        if (PlayerPrefs.GetInt("damagebashlevel") == 1)
        {
            damagebashzen.text = zendamagebashlevel2.ToString();
        }
        if (PlayerPrefs.GetInt("damagebashlevel") == 2)
        {
            damagebashzen.text = zendamagebashlevel3.ToString();
        }
        if (PlayerPrefs.GetInt("damagebashlevel") == 3)
        {
            damagebashzen.text = zendamagebashlevel4.ToString();
        }
        if (PlayerPrefs.GetInt("damagebashlevel") == 4)
        {
            damagebashzen.text = zendamagebashlevel5.ToString();
        }
        if (PlayerPrefs.GetInt("damagebashlevel") == 5)
        {
            damagebashzen.text = "X";
        }

        // Same next-price rule for armor.
        if (PlayerPrefs.GetInt("armorbashlevel") == 1)
        {
            armorbashzen.text = zenarmorbashlevel2.ToString();
        }
        if (PlayerPrefs.GetInt("armorbashlevel") == 2)
        {
            armorbashzen.text = zenarmorbashlevel3.ToString();
        }
        if (PlayerPrefs.GetInt("armorbashlevel") == 3)
        {
            armorbashzen.text = zenarmorbashlevel4.ToString();
        }
        if (PlayerPrefs.GetInt("armorbashlevel") == 4)
        {
            armorbashzen.text = zenarmorbashlevel5.ToString();
        }
        if (PlayerPrefs.GetInt("armorbashlevel") == 5)
        {
            armorbashzen.text = "X";
        }

        // обновленние статуса куплено----------------------------
        if (PlayerPrefs.GetInt("ulhp1tr") > 0)
        {
            // Once the key is above zero, child 0 is hidden and child 1 is shown. Nothing here
            // switches them back, so a key reset back to 0 leaves the bought state shown until the
            // scene loads again.
            ulhp1g.transform.GetChild(0).gameObject.SetActive(false);
            ulhp1g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulur1tr") > 0)
        {
            ulur1g.transform.GetChild(0).gameObject.SetActive(false);
            ulur1g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulhp2tr") > 0)
        {
            ulhp2g.transform.GetChild(0).gameObject.SetActive(false);
            ulhp2g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulur2tr") > 0)
        {
            ulur2g.transform.GetChild(0).gameObject.SetActive(false);
            ulur2g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulhp3tr") > 0)
        {
            ulhp3g.transform.GetChild(0).gameObject.SetActive(false);
            ulhp3g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulur3tr") > 0)
        {
            ulur3g.transform.GetChild(0).gameObject.SetActive(false);
            ulur3g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulhp4tr") > 0)
        {
            ulhp4g.transform.GetChild(0).gameObject.SetActive(false);
            ulhp4g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulur4tr") > 0)
        {
            ulur4g.transform.GetChild(0).gameObject.SetActive(false);
            ulur4g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulhp5tr") > 0)
        {
            ulhp5g.transform.GetChild(0).gameObject.SetActive(false);
            ulhp5g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulur5tr") > 0)
        {
            ulur5g.transform.GetChild(0).gameObject.SetActive(false);
            ulur5g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulhp6tr") > 0)
        {
            ulhp6g.transform.GetChild(0).gameObject.SetActive(false);
            ulhp6g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulur6tr") > 0)
        {
            ulur6g.transform.GetChild(0).gameObject.SetActive(false);
            ulur6g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulhp7tr") > 0)
        {
            ulhp7g.transform.GetChild(0).gameObject.SetActive(false);
            ulhp7g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulur7tr") > 0)
        {
            ulur7g.transform.GetChild(0).gameObject.SetActive(false);
            ulur7g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulhp8tr") > 0)
        {
            ulhp8g.transform.GetChild(0).gameObject.SetActive(false);
            ulhp8g.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ulur8tr") > 0)
        {
            ulur8g.transform.GetChild(0).gameObject.SetActive(false);
            ulur8g.transform.GetChild(1).gameObject.SetActive(true);
        }

        // обновленние статуса куплено--------------------------
        // бонусы
        // обновелние кнопки улучшений бона +++++++++
        if (PlayerPrefs.GetInt("ultimeb2") == 1)
        {
            // Price label at child 1 / child 0, plus a step counter three levels below it, for
            // example "2/3" at step 2 with colb2ultime set to 3.
            BonusTwoTimePanel.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = zenulb2time1 + "$";
            BonusTwoTimePanel.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("ultimeb2") + "/" + colb2ultime.ToString();
        }
        if (PlayerPrefs.GetInt("ultimeb2") == 2)
        {
            BonusTwoTimePanel.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = zenulb2time2 + "$";
            BonusTwoTimePanel.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("ultimeb2") + "/" + colb2ultime.ToString();
        }
        if (PlayerPrefs.GetInt("ultimeb2") == 3)
        {
            // Step 3 is the top, so "X" replaces the price.
            BonusTwoTimePanel.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = "X";
            BonusTwoTimePanel.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("ultimeb2") + "/" + colb2ultime.ToString();
        }

        if (PlayerPrefs.GetInt("uluronb2") == 1)
        {
            // Same layout for the damage upgrade, showing zenulb2uron1 at step 1.
            BonusTwoDamagePanel.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = zenulb2uron1 + "$";
            BonusTwoDamagePanel.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("uluronb2") + "/" + colb2uluron.ToString();
        }
        if (PlayerPrefs.GetInt("uluronb2") == 2)
        {
            BonusTwoDamagePanel.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = zenulb2uron2 + "$";
            BonusTwoDamagePanel.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("uluronb2") + "/" + colb2uluron.ToString();
        }
        if (PlayerPrefs.GetInt("uluronb2") == 3)
        {
            // Top damage step, so "X" replaces the price.
            BonusTwoDamagePanel.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = "X";
            BonusTwoDamagePanel.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("uluronb2") + "/" + colb2uluron.ToString();
        }
        // обновелние кнопки улучшений бона               |||||||

        // обновелние кнопки покупки бона ++++++++
        butb2.transform.GetChild(0).GetComponent<Text>().text = zenbon2 + "$";
        // Owned bonus 2 charges, so BuyBonusTwo shows its result by the next frame.
        butb2.transform.GetChild(1).GetComponent<Text>().text = PlayerPrefs.GetInt("bon2").ToString();
        // обновелние кнопки покупки бона---------

        // на случай если бы пользователь купил бон или улучшил его
        BonusTwoTimePanel.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("ultimeb2") + "/" + colb2ultime.ToString();
        // Rewrites both step counters whatever the step, so a step outside 1 to 3 still appears,
        // for example "0/3".
        BonusTwoDamagePanel.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("uluronb2") + "/" + colb2uluron.ToString();
        //-----------------------------------


        // загружаем лвл +++++++

        LevelsUnlocked = PlayerPrefs.GetInt("lev1") + PlayerPrefs.GetInt("lev2") + PlayerPrefs.GetInt("lev3") + PlayerPrefs.GetInt("lev4") + PlayerPrefs.GetInt("lev5") + PlayerPrefs.GetInt("lev6") + PlayerPrefs.GetInt("lev7") + PlayerPrefs.GetInt("lev8") + PlayerPrefs.GetInt("lev9") + PlayerPrefs.GetInt("lev10") + PlayerPrefs.GetInt("lev11") + PlayerPrefs.GetInt("lev12") + PlayerPrefs.GetInt("lev13") + PlayerPrefs.GetInt("lev14") + PlayerPrefs.GetInt("lev15") + PlayerPrefs.GetInt("lev16") + PlayerPrefs.GetInt("lev17") + PlayerPrefs.GetInt("lev18") + 1;

        // Both balance labels read the "money" key last in Update, so any purchase shows its new
        // balance by the next frame at the latest.
        MoneyText.text = PlayerPrefs.GetInt("money").ToString();
        money22.GetComponent<Text>().text = PlayerPrefs.GetInt("money").ToString();
    }
}
