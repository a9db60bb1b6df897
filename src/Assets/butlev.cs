/*
 * Each frame shows child 0 of a level button when numlev is at or below LevelsUnlocked on the
 * contr object's minemenecon, and child 1 otherwise.
 */
using UnityEngine;

public class butlev : MonoBehaviour {

    public int numlev;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (numlev <= GameObject.Find("contr").GetComponent<minemenecon>().LevelsUnlocked)
        {

            gameObject.transform.GetChild(0).gameObject.SetActive(true);
            gameObject.transform.GetChild(1).gameObject.SetActive(false);
        }
        else
        {
            gameObject.transform.GetChild(0).gameObject.SetActive(false);
            gameObject.transform.GetChild(1).gameObject.SetActive(true);
        }
	}
}
