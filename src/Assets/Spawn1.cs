/*
 * Holds a single public flag, which each level's "spawner" object sets to true.
 */
using UnityEngine;

public class Spawn1 : MonoBehaviour {

    public bool active;
}
