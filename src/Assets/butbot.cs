/*
 * Shows one bot purchase button's queue: how many bots wait to spawn and a bar for the spawn
 * timer. At wake the button hides itself unless the PlayerPrefs flag for its bot number is
 * nonzero. controllergame writes col, time and mxtime into it every frame, and Update shows or
 * hides the count and bar from them.
 */
using UnityEngine;
using UnityEngine.UI;

public class butbot : MonoBehaviour
{

    public bool active;
    public int col;
    public float time;
    public float mxtime;
    public int botnumber;

    // Use this for initialization
    void Awake()
    {
        // PlayerPrefs.GetInt gives 0 for a missing key, so a bot never bought stays hidden; a
        // botnumber outside 1 to 8 leaves the button shown.
        if (botnumber == 1 && PlayerPrefs.GetInt("bt1buy") == 0) gameObject.SetActive(false);
        if (botnumber == 2 && PlayerPrefs.GetInt("bt2buy") == 0) gameObject.SetActive(false);
        if (botnumber == 3 && PlayerPrefs.GetInt("bt3buy") == 0) gameObject.SetActive(false);
        if (botnumber == 4 && PlayerPrefs.GetInt("bt4buy") == 0) gameObject.SetActive(false);
        if (botnumber == 5 && PlayerPrefs.GetInt("bt5buy") == 0) gameObject.SetActive(false);
        if (botnumber == 6 && PlayerPrefs.GetInt("bt6buy") == 0) gameObject.SetActive(false);
        if (botnumber == 7 && PlayerPrefs.GetInt("bt7buy") == 0) gameObject.SetActive(false);
        if (botnumber == 8 && PlayerPrefs.GetInt("bt8buy") == 0) gameObject.SetActive(false);
    }

    void Update()
    {
        // Any queued bot (col above 0) turns the display on.
        if (col > 0) active = true;
        else active = false;
        if (active)
        {
            gameObject.transform.GetChild(2).gameObject.SetActive(true);
            gameObject.transform.GetChild(1).gameObject.SetActive(true);
            // Bar width is the elapsed part of the spawn delay, e.g. time 1.25 of mxtime 2.5 gives
            // an x scale of 0.5.
            gameObject.transform.GetChild(1).GetComponent<RectTransform>().localScale = new Vector3(time / mxtime, gameObject.transform.GetChild(1).GetComponent<RectTransform>().localScale.y, gameObject.transform.GetChild(1).GetComponent<RectTransform>().localScale.z);
            gameObject.transform.GetChild(2).GetComponent<Text>().text = col.ToString();
        }
        else
        {
            gameObject.transform.GetChild(2).gameObject.SetActive(false);
            gameObject.transform.GetChild(1).gameObject.SetActive(false);
        }

    }
}
