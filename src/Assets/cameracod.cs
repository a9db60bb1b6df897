/*
 * Slides the camera sideways between two limits while a direction flag is held, and shakes it for
 * trel seconds on request. StartX and StartY hold the resting position. Each frame the camera is
 * placed there, plus a random offset while a shake runs.
 */
using UnityEngine;
using System.Collections;

public class cameracod : MonoBehaviour {

    public float RightLimit;
    public float LeftLimit;
    public float speed;
    public bool rig;
    public bool lef;
    public bool drosh;
    public bool playdr;
    public float trel;
    public int rel;
    public float min;
    public float max;
    public float StartX;
    public float StartY;

	// Use this for initialization
	void Start () {
        StartX = transform.position.x;
        StartY = transform.position.y;
        rel = 1;
	}
    IEnumerator dr(float trel)
    {
        // rel stays 0 while a shake runs, so a drosh request that arrives meanwhile stays set and
        // starts a new shake after this one ends.
        rel = 0;
        playdr = true;
        yield return new WaitForSeconds(trel);
        playdr = false;
        rel = 1;
    }
    public void MoveLeft()
    {
        lef = true;
        rig = false;
    }
    public void right()
    {
        rig = true;
        lef = false;
    }
    /// <summary>
    /// lefto and righto each clear one direction only, for releasing a held button.
    /// </summary>
    public void lefto()
    {
        lef = false;
    }
    public void righto()
    {
        rig = false;
    }
	// Update is called once per frame
	void Update () {
        if (playdr)
        {
            // Each axis gets a new random offset between min and max every frame, around the
            // resting position.
            gameObject.transform.position = new Vector3(StartX + Random.Range(min, max), StartY + Random.Range(min, max), gameObject.transform.position.z);
        }
        else
        {
            gameObject.transform.position = new Vector3(StartX, StartY, gameObject.transform.position.z);
        }
        if (drosh && rel == 1)
        {
            drosh = false;
            StartCoroutine(dr(trel));
        }
        // The limit is checked before the step, so StartX can pass it by at most one frame's step.
        if (lef == true && StartX > LeftLimit) StartX -= speed * Time.deltaTime;
        if (rig == true && StartX < RightLimit) StartX += speed * Time.deltaTime;
	}
}
