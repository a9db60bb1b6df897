/*
 * Runs one level: a pool of points that refills on a timer, two upgrade tracks bought with points,
 * eight bot queues that spawn bots at a spawn point, two bonuses, pause, and the win and lose
 * screens. UI buttons call the public methods, which spend ochk and change counters. Update turns
 * those counters into timed spawns, pushes queue state to the butbot buttons under the same
 * parent, and runs the end of the level once win or lose is set. Start launches the reload
 * coroutine that keeps adding ochkpl to ochk. Level completion, money and bonus charges are kept
 * in PlayerPrefs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class controllergame : MonoBehaviour
{

    public GameObject loading;
    public GameObject upgread;
    public GameObject winner;
    public GameObject loozer;
    public Text winorlos;
    public Text mon;
    /// <summary>
    /// Added to the saved money on the first win of this level; money2 is paid on later wins.
    /// </summary>
    public int money;
    public int money2;
    public string lev;
    /// <summary>
    /// win and lose are never assigned in this class; once either is true, Update runs its end
    /// branch a single time.
    /// </summary>
    public bool win;
    public bool lose;
    /// <summary>
    /// Set when the level ends; it makes the end branches run once, blocks bot purchases and keeps
    /// the end panel open.
    /// </summary>
    public bool dest;
    public float trel;
    public Text OchText;
    /// <summary>
    /// winn, pause and upgeadpok are toggles that flip between -1 and 1 when multiplied by -1; -1
    /// is the closed or running state.
    /// </summary>
    public int winn = -1;
    public int pause = -1;
    public int upgeadpok = -1;
    public int nextl;

    public Transform bot1;
    public Transform bot2;
    public Transform bot3;
    public Transform bot4;
    public Transform bot5;
    public Transform bot6;
    public Transform bot7;
    public Transform bot8;

    public Text ochp;
    /// <summary>
    /// Points spent on bots and upgrades; reload raises it by ochkpl each tick up to mxochk.
    /// </summary>
    public int ochk;
    public Text zensp;
    public Text zenmx;

    /// <summary>
    /// zen1sp to zen5sp are the prices of refill-speed levels 1 to 5, and ulsp1 to ulsp5 the refill
    /// amount that buying each level sets.
    /// </summary>
    public int zen1sp;
    public int zen2sp;
    public int zen3sp;
    public int zen4sp;
    public int zen5sp;

    /// <summary>
    /// Prices of point-cap levels 1 to 5; ulmx1 to ulmx5 are the caps that buying each level sets.
    /// </summary>
    public int zen1mx;
    public int zen2mx;
    public int zen3mx;
    public int zen4mx;
    public int zen5mx;
    public int ulsp1;
    public int ulsp2;
    public int ulsp3;
    public int ulsp4;
    public int ulsp5;

    public int ulmx1;
    public int ulmx2;
    public int ulmx3;
    public int ulmx4;
    public int ulmx5;

    //Для улучшений
    public Text colm;
    public Text colsp;

    /// <summary>
    /// Current upgrade levels, shown as n/6; mcolupspeed and mcolupmax are the highest level each
    /// track can reach.
    /// </summary>
    public int colupspeed;
    public int colupmax;

    public int mcolupspeed;
    public int mcolupmax;

    public int plspeed;
    public int plmax;

    public int mxochk;
    public int ochkpl;
    /// <summary>
    /// Point price of each of the eight bots.
    /// </summary>
    public int bzen1;
    public int bzen2;
    public int bzen3;
    public int bzen4;
    public int bzen5;
    public int bzen6;
    public int bzen7;
    public int bzen8;
    public int maxlevel = 5;
    public GameObject spawn;
    public Text tim1;
    /// <summary>
    /// time1 counts seconds toward the next spawn of bot 1, ttime1 is the delay between spawns,
    /// time11 turns the timer on at the first purchase, and coltime1 counts bots still queued; the
    /// fields for bots 2 to 8 follow the same pattern.
    /// </summary>
    public float time1;
    public float ttime1 = 2.5f;
    public bool acttime1 = true;
    public bool time11;
    public int coltime1;

    public Text tim2;
    public float time2;
    public float ttime2 = 2.5f;
    public bool acttime2 = true;
    public bool time22;
    public int coltime2;

    public Text tim3;
    public float time3;
    public float ttime3 = 2.5f;
    public bool acttime3 = true;
    public bool time33;
    public int coltime3;

    public Text tim4;
    public float time4;
    public float ttime4 = 2.5f;
    public bool acttime4 = true;
    public bool time44;
    public int coltime4;

    public Text tim5;
    public float time5;
    public float ttime5 = 2.5f;
    public bool acttime5 = true;
    public bool time55;
    public int coltime5;

    public Text tim6;
    public float time6;
    public float ttime6 = 2.5f;
    public bool acttime6 = true;
    public bool time66;
    public int coltime6;

    public Text tim7;
    public float time7;
    public float ttime7 = 2.5f;
    public bool acttime7 = true;
    public bool time77;
    public int coltime7;

    public Text tim8;
    public float time8;
    public float ttime8 = 2.5f;
    public bool acttime8 = true;
    public bool time88;
    public int coltime8;
    /// <summary>
    /// Set in upspeed and upmax once a level is bought, so the later level blocks in the same call
    /// are skipped; both methods clear it at the end.
    /// </summary>
    public bool colplmxpl;

    //Бонусы
    public float BonusOneTime;
    /// <summary>
    /// First bonus state: 0 not used, 1 running, 2 finished. BonusOneTime is seconds elapsed and
    /// bon1gr the duration read in Start.
    /// </summary>
    public int bonn1;
    public float bon1gr;
    public GameObject bonuse_1;

    public GameObject bonusse2;
    public GameObject bbon2;
    /// <summary>
    /// Stays true until the second bonus button is pressed once.
    /// </summary>
    public bool bon2 = true;
    public bool activebon2;

    public AudioClip winnn;
    public AudioClip lossse;
    public AudioClip click;

    /// <summary>
    /// Starts the first bonus if it has not run in this level and a saved charge remains, using up
    /// one charge; Update then advances its bar until bon1gr seconds have passed.
    /// </summary>
    public void bonuse1()
    {
        if (bonn1 == 0)
        {
            if (PlayerPrefs.GetInt("bon1") > 0)
            {
                PlayerPrefs.SetInt("bon1", PlayerPrefs.GetInt("bon1") - 1);
                bonn1 = 1;
                BonusOneTime += Time.deltaTime;
            }
        }
    }
    /// <summary>
    /// Works at most once per level: a saved charge is spent and bonusse2 shown only if a charge
    /// exists, but the button is hidden and bon2 cleared even without one.
    /// </summary>
    public void bonuse2()
    {
        if(bon2)
        {
            if (PlayerPrefs.GetInt("bon2") > 0)
            {
                PlayerPrefs.SetInt("bon2", PlayerPrefs.GetInt("bon2") - 1);
                bonusse2.SetActive(true);
            }
            bbon2.SetActive(false);
            bon2 = false;
        }
    }
    public void ToggleUpgradePanel()
    {
        AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        // upgeadpok starts at -1, so the first press makes it 1 and opens the panel, and the next
        // press closes it.
        upgeadpok = upgeadpok * -1;
        if (upgeadpok == 1)
        {
            upgread.SetActive(true);
        }
        else
        {
            upgread.SetActive(false);
        }
    }
    /// <summary>
    /// Buys the next refill-speed level. Each block handles one current level: with enough points
    /// and below mcolupspeed it charges that level's price, raises the level, sets ochkpl to the
    /// matching ulsp value and shows the next price, or X after level 5.
    /// </summary>
    public void upspeed()
    {
        AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        if (colupspeed == 1 & colplmxpl == false){
        	if (ochk >= zen1sp && colupspeed < mcolupspeed)
        	{
            	ochk -= zen1sp;
            	colupspeed++;
            	ochkpl = ulsp1;
            	// Without this flag the next block would match the raised level and buy again in
            	// the same press. Example: level 1, ochk 50, zen1sp 30 gives ochk 20 and level 2,
            	// and the level 2 block is skipped.
            	colplmxpl = true;
            	zensp.text = zen2sp.ToString();
        	}
            // The counter text is rewritten even when the purchase is refused.
            colsp.text = colupspeed.ToString() + "/6";
        }
        if (colupspeed == 2 & colplmxpl == false)
        {
            if (ochk >= zen2sp && colupspeed < mcolupspeed)
            {
                ochk -= zen2sp;
                colupspeed++;
                ochkpl = ulsp2;
                colplmxpl = true;
                zensp.text = zen3sp.ToString();
            }
            colsp.text = colupspeed.ToString() + "/6";
        }
        if (colupspeed == 3 & colplmxpl == false)
        {
            if (ochk >= zen3sp && colupspeed < mcolupspeed)
            {
                ochk -= zen3sp;
                colupspeed++;
                ochkpl = ulsp3;
                colplmxpl = true;
                zensp.text = zen4sp.ToString();
            }
            colsp.text = colupspeed.ToString() + "/6";
        }
        if (colupspeed == 4 & colplmxpl == false)
        {
            if (ochk >= zen4sp && colupspeed < mcolupspeed)
            {
                ochk -= zen4sp;
                colupspeed++;
                ochkpl = ulsp4;
                colplmxpl = true;
                zensp.text = zen5sp.ToString();
            }
            colsp.text = colupspeed.ToString() + "/6";
        }
        if (colupspeed == 5 & colplmxpl == false)
        {
            if (ochk >= zen5sp && colupspeed < mcolupspeed)
            {
                ochk -= zen5sp;
                colupspeed++;
                ochkpl = ulsp5;
                colplmxpl = true;
                zensp.text = "X";
            }
            colsp.text = colupspeed.ToString() + "/6";
        }
        // Cleared so the next press can buy again; upmax uses the same flag.
        colplmxpl = false;
    }
    /// <summary>
    /// Buys the next point-cap level the same way as upspeed, but charges the mx prices and sets
    /// mxochk to the matching ulmx value; colplmxpl again limits each press to one level.
    /// </summary>
    public void upmax()
	{
        AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
		if (colupmax == 1 & colplmxpl == false){
			if (ochk >= zen1mx && colupmax < mcolupmax)
			{
				ochk -= zen1mx;
				colupmax++;
				mxochk = ulmx1;
				colplmxpl = true;
				zenmx.text=zen2mx.ToString();
			}
            colm.text = colupmax.ToString() + "/6";
        }
        if (colupmax == 2 & colplmxpl == false)
        {
            if (ochk >= zen2mx && colupmax < mcolupmax)
            {
                ochk -= zen2mx;
                colupmax++;
                mxochk = ulmx2;
                colplmxpl = true;
                zenmx.text = zen3mx.ToString();
            }
            colm.text = colupmax.ToString() + "/6";
        }
        if (colupmax == 3 & colplmxpl == false)
        {
            if (ochk >= zen3mx && colupmax < mcolupmax)
            {
                ochk -= zen3mx;
                colupmax++;
                mxochk = ulmx3;
                colplmxpl = true;
                zenmx.text = zen4mx.ToString();
            }
            colm.text = colupmax.ToString() + "/6";
        }
        if (colupmax == 4 & colplmxpl == false)
        {
            if (ochk >= zen4mx && colupmax < mcolupmax)
            {
                ochk -= zen4mx;
                colupmax++;
                mxochk = ulmx4;
                colplmxpl = true;
                zenmx.text = zen5mx.ToString();
            }
            colm.text = colupmax.ToString() + "/6";
        }
        if (colupmax == 5 & colplmxpl == false)
        {
            if (ochk >= zen5mx && colupmax < mcolupmax)
            {
                ochk -= zen5mx;
                colupmax++;
                mxochk = ulmx5;
                colplmxpl = true;
                zenmx.text = "X";
            }
            colm.text = colupmax.ToString() + "/6";
        }
        colplmxpl = false;
    }

	public void UpgradeMaxPanel(){
	}

    /// <summary>
    /// Adds one bot 1 to its spawn queue for bzen1 points, only before the level ends; time11 turns
    /// on its spawn timer in Update. BuyBot2 to BuyBot8 do the same with their own fields.
    /// </summary>
    public void BuyBot1()
    {
        if (dest == false && ochk >= bzen1)
        {
            ochk -= bzen1;
            time11 = true;
            coltime1++;
            AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        } 
    }
    public void BuyBot2()
    {
        if (dest == false && ochk >= bzen2)
        {
            ochk -= bzen2;
            time22 = true;
            coltime2++;
            AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        }
    }
    public void BuyBot3()
    {
        if (dest == false && ochk >= bzen3)
        {
            ochk -= bzen3;
            time33 = true;
            coltime3++;
            AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        }
    }
    public void BuyBot4()
    {
        if (dest == false && ochk >= bzen4)
        {
            ochk -= bzen4;
            time44 = true;
            coltime4++;
            AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        }
    }
    public void BuyBot5()
    {
        if (dest == false && ochk >= bzen5)
        {
            ochk -= bzen5;
            time55 = true;
            coltime5++;
            AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        }
    }
    public void BuyBot6()
    {
        if (dest == false && ochk >= bzen6)
        {
            ochk -= bzen6;
            time66 = true;
            coltime6++;
            AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        }
    }
    public void BuyBot7()
    {
        if (dest == false && ochk >= bzen7)
        {
            ochk -= bzen7;
            time77 = true;
            coltime7++;
            AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        }
    }
    public void BuyBot8()
    {
        if (dest == false && ochk >= bzen8)
        {
            ochk -= bzen8;
            time88 = true;
            coltime8++;
            AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        }
    }

    /// <summary>
    /// Loads the next scene by build index, but only if this level is saved as completed and that
    /// index is within maxlevel; e.g. from index 3 with maxlevel 5 it loads 4, and from index 5 it
    /// does nothing.
    /// </summary>
    public void nextlev()
    {
        AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        nextl = SceneManager.GetActiveScene().buildIndex + 1;
        if (PlayerPrefs.GetInt(lev) == 1 && maxlevel >= nextl)
        {
            AdManager.manager.ShowInterstitial();
            Application.LoadLevel(nextl);
            loading.SetActive(true);
        }
    }

    public void TogglePause()
    {
        AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        pause = pause * -1;
        if (pause == -1)
        {
            Time.timeScale = 1;
        }
        else
        {
            // A timeScale of 0 also stops the Time.deltaTime timers in Update and the
            // WaitForSeconds in reload, since both use scaled time.
            Time.timeScale = 0;
        }
    }
    public void tapmeny()
    {
        AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        winn = winn * -1;
        if (winn == -1)
        {
            // After the level ends dest skips the hide, so the end panel stays open.
            if (dest == false)
            {
                winner.SetActive(false);
            }
        }
        else
        {
            winner.SetActive(true);
        }
    }

    public void backlev()
    {
        AudioSource.PlayClipAtPoint(click, GameObject.Find("Main Camera").transform.position, 100);
        loading.SetActive(true);
        // Build index 0 is loaded, after the loading panel is shown.
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Every trel seconds adds ochkpl to ochk, capped at mxochk, then starts a new copy of itself
    /// so the refill repeats for the life of this object. Example: mxochk 100, ochk 95, ochkpl 10
    /// gives 105, over the cap, so ochk becomes 100.
    /// </summary>
    IEnumerator reload(float trel)
    {
        yield return new WaitForSeconds(trel);
        
        if (mxochk >= ochk + ochkpl)
		{
            ochk += ochkpl;
        }
        else
        {
            ochk = mxochk;
        }
        StartCoroutine(reload(trel));
    }
    /// <summary>
    /// Reloads the current scene by name.
    /// </summary>
    public void RestartLevel()
    {
        loading.SetActive(true);
        AdManager.manager.ShowInterstitial();
        Application.LoadLevel(Application.loadedLevelName);
    }
	// Use this for initialization
	void Start () {
        // timeScale carries over between scene loads, so this undoes a pause left on when the
        // level was restarted or left while paused.
        Time.timeScale = 1;
        // Duration of the first bonus comes from the saved timebon1 value, which is 0 if never
        // saved.
        bon1gr = PlayerPrefs.GetInt("timebon1");
        Debug.Log(PlayerPrefs.GetInt("timebon1"));
        zenmx.text = zen1mx.ToString();
        zensp.text = zen1sp.ToString();
        colsp.text = colupspeed.ToString();
        colm.text = colupmax.ToString();
        // Started once here; reload keeps itself going after that.
        StartCoroutine(reload(trel));
        colsp.text = colupspeed.ToString() + "/6";
        colm.text = colupmax.ToString() + "/6";
    }

    // Update is called once per frame
	void Update () {

        if (bonn1 == 1)
        {
            // The bar shows elapsed time over the duration, e.g. 3 of 10 seconds gives an x scale
            // of 0.3; when the time reaches bon1gr the state moves to 2 and the bonus object is
            // hidden.
            bonuse_1.transform.GetChild(0).GetComponent<RectTransform>().localScale = new Vector3(BonusOneTime / bon1gr, 1, 1);
            if (bon1gr > BonusOneTime) BonusOneTime += Time.deltaTime;
            else bonn1 = 2;
        }
        if (bonn1 == 2)
        {
            bonuse_1.SetActive(false);
        }
        //------------------------------------------------------------------Проигрыш и выигрышь-----------------------------
        if (lose == true && dest == false)
        {
            // Lose: stops the spawner and shows the end panel with the saved money left unchanged;
            // dest makes this run once.
            AdManager.manager.ShowInterstitial();
            AudioSource.PlayClipAtPoint(lossse, this.transform.position, 100);
            GameObject.Find("spawner").GetComponent<Spawn1>().active = false;
            winorlos.text = "Lose";
            winner.SetActive(true);
            dest = true;
            mon.text = PlayerPrefs.GetInt("money").ToString();
        }

        if (win == true && dest == false)
        {
            AudioSource.PlayClipAtPoint(winnn, this.transform.position, 100);
            GameObject.Find("spawner").GetComponent<Spawn1>().active = false;
            winorlos.text = "victory";
            winner.SetActive(true);

            // On the first win of this level the completion flag that nextlev checks is saved and
            // money is paid; later wins pay money2. The text shows the balance before the reward,
            // then the amount added.
            if (PlayerPrefs.GetInt(lev) == 0)
            {
                PlayerPrefs.SetInt(lev, 1);
                mon.text = PlayerPrefs.GetInt("money").ToString() + " +" + money.ToString();
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + money);
            }
            else
            {
                mon.text = PlayerPrefs.GetInt("money").ToString() + " +" + money2.ToString();
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + money2);
            }
            dest = true;
        }
        OchText.text = ochk.ToString() + "/" + mxochk.ToString();
        // ochkpl carries a /s label, but reload adds it once per tick of trel seconds.
        ochp.text = ochkpl.ToString() + "/s";
        //! Выгрузка ботов-------------------
        gameObject.transform.parent.GetChild(1).GetComponent<butbot>().col = coltime1;
        // Children 1 to 8 of this object's parent are the butbot buttons for bots 1 to 8 in that
        // order; each gets its queue count and timer every frame so its bar and count stay
        // current. Reordering those siblings would mix up the buttons.
        gameObject.transform.parent.GetChild(1).GetComponent<butbot>().time = time1;
        gameObject.transform.parent.GetChild(1).GetComponent<butbot>().mxtime = ttime1;
        gameObject.transform.parent.GetChild(2).GetComponent<butbot>().col = coltime2;
        gameObject.transform.parent.GetChild(2).GetComponent<butbot>().time = time2;
        gameObject.transform.parent.GetChild(2).GetComponent<butbot>().mxtime = ttime2;
        gameObject.transform.parent.GetChild(3).GetComponent<butbot>().col = coltime3;
        gameObject.transform.parent.GetChild(3).GetComponent<butbot>().time = time3;
        gameObject.transform.parent.GetChild(3).GetComponent<butbot>().mxtime = ttime3;
        gameObject.transform.parent.GetChild(4).GetComponent<butbot>().col = coltime4;
        gameObject.transform.parent.GetChild(4).GetComponent<butbot>().time = time4;
        gameObject.transform.parent.GetChild(4).GetComponent<butbot>().mxtime = ttime4;
        gameObject.transform.parent.GetChild(5).GetComponent<butbot>().col = coltime5;
        gameObject.transform.parent.GetChild(5).GetComponent<butbot>().time = time5;
        gameObject.transform.parent.GetChild(5).GetComponent<butbot>().mxtime = ttime5;
        gameObject.transform.parent.GetChild(6).GetComponent<butbot>().col = coltime6;
        gameObject.transform.parent.GetChild(6).GetComponent<butbot>().time = time6;
        gameObject.transform.parent.GetChild(6).GetComponent<butbot>().mxtime = ttime6;
        gameObject.transform.parent.GetChild(7).GetComponent<butbot>().col = coltime7;
        gameObject.transform.parent.GetChild(7).GetComponent<butbot>().time = time7;
        gameObject.transform.parent.GetChild(7).GetComponent<butbot>().mxtime = ttime7;
        gameObject.transform.parent.GetChild(8).GetComponent<butbot>().col = coltime8;
        gameObject.transform.parent.GetChild(8).GetComponent<butbot>().time = time8;
        gameObject.transform.parent.GetChild(8).GetComponent<butbot>().mxtime = ttime8;
        // Spawn timer for bot 1: while bots are queued, time1 grows by frame time; once it reaches
        // ttime1 one bot is created at spawn, the count drops and the timer restarts at 0. Buying
        // 2 with a delay of 2.5 gives spawns about 2.5 and 5 seconds later. The blocks for bots 2
        // to 8 work the same way.
        if (time11 && coltime1 > 0)
        {
            if (time1 < ttime1) time1 += Time.deltaTime;
            else
            {
                // Any time past ttime1 is dropped when the timer restarts.
                time1 = 0;
                coltime1--;
                Instantiate(bot1, spawn.transform.position, spawn.transform.rotation);
            }
        }
        if (time22 && coltime2 > 0)
        {
            if (time2 < ttime2) time2 += Time.deltaTime;
            else
            {
                time2 = 0;
                coltime2--;
                Instantiate(bot2, spawn.transform.position, spawn.transform.rotation);
            }
        }
        if (time33 && coltime3 > 0)
        {
            if (time3 < ttime3) time3 += Time.deltaTime;
            else
            {
                time3 = 0;
                coltime3--;
                Instantiate(bot3, spawn.transform.position, spawn.transform.rotation);
            }
        }
        if (time44 && coltime4 > 0)
        {
            if (time4 < ttime4) time4 += Time.deltaTime;
            else
            {
                time4 = 0;
                coltime4--;
                Instantiate(bot4, spawn.transform.position, spawn.transform.rotation);
            }
        }
        if (time55 && coltime5 > 0)
        {
            if (time5 < ttime5) time5 += Time.deltaTime;
            else
            {
                time5 = 0;
                coltime5--;
                Instantiate(bot5, spawn.transform.position, spawn.transform.rotation);
            }
        }
        if (time66 && coltime6 > 0)
        {
            if (time6 < ttime6) time6 += Time.deltaTime;
            else
            {
                time6 = 0;
                coltime6--;
                Instantiate(bot6, spawn.transform.position, spawn.transform.rotation);
            }
        }
        if (time77 && coltime7 > 0)
        {
            if (time7 < ttime7) time7 += Time.deltaTime;
            else
            {
                time7 = 0;
                coltime7--;
                Instantiate(bot7, spawn.transform.position, spawn.transform.rotation);
            }
        }
        if (time88 && coltime8 > 0)
        {
            if (time8 < ttime8) time8 += Time.deltaTime;
            else
            {
                time8 = 0;
                coltime8--;
                Instantiate(bot8, spawn.transform.position, spawn.transform.rotation);
            }
        }
    }
}
