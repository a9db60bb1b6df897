using UnityEngine;

/// <summary>
/// Holds only win and lose flags. Its Start and Update do nothing.
/// </summary>
public class flagred : MonoBehaviour {

    public bool win;
    public bool lose;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
