/*
 * At scene start, spawns the boat prefab selected by the saved spawn value, at the same x and y as
 * spawnboat1 but at z = 2.
 */
using UnityEngine;

public class spawnboat2 : MonoBehaviour {

    int spawn, amount;
    public GameObject Boat0, Boat1, Boat2, Boat3, Boat4;
    // Use this for initialization
    void Start() {
        // A missing key gives 0 and spawns Boat0, and values other than 0 to 4 create no boat.
        spawn = PlayerPrefs.GetInt("spawn");
        if (spawn == 0 && amount == 0) {
            Instantiate(Boat0, new Vector3(93.46f, -0.1000004f, 2.00000f), Quaternion.identity);
            // Setting amount to 1 blocks every later branch, so one Start creates at most one
            // boat.
            amount = 1;
        }
        if (spawn == 1 && amount == 0) {
            Instantiate(Boat1, new Vector3(93.46f, -0.1000004f, 2.00000f), Quaternion.identity);
            amount = 1;
        }
        if (spawn == 2 && amount == 0) {
            Instantiate(Boat2, new Vector3(93.46f, -0.1000004f, 2.00000f), Quaternion.identity);
            amount = 1;
        }
        if (spawn == 3 && amount == 0) {
            Instantiate(Boat3, new Vector3(93.46f, -0.1000004f, 2.00000f), Quaternion.identity);
            amount = 1;
        }
        if (spawn == 4 && amount == 0) {
            Instantiate(Boat4, new Vector3(93.46f, -0.1000004f, 2.00000f), Quaternion.identity);
            amount = 1;
        }
    }
}
