/*
 * On start, places one SpawnLog copy at a fixed point, rotated about x by a random whole angle
 * from 0 to 359 degrees.
 */
using UnityEngine;

public class SpawnLogLevel1 : MonoBehaviour {

    public GameObject SpawnLog;

	// Use this for initialization
	void Start () { 
        Quaternion rot;
        rot = Quaternion.Euler(Random.Range(0, 360), 0, 0);
        Instantiate(SpawnLog, new Vector3(-100f, 0.4f, -2f), rot);
	}
	
}
