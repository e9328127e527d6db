/*
 * Collecting the level letter destroys it and stores LevelLetterA as 1 in PlayerPrefs. A Trigger1
 * collision starts the default clips of both boat animations in the same frame.
 */
using UnityEngine;

public class Collision2 : MonoBehaviour {
    public Animation animBoat1, animBoat2;
    public int LevelLetterA;
    private void OnCollisionEnter(Collision col) {
        if (col.gameObject.tag == "Trigger1") {

            animBoat1.Play();
            Debug.Log("Boat 1 triggered");
            animBoat2.Play();
            Debug.Log("Boat 2 triggered");
        }
        if (col.gameObject.tag == "LevelLetter") {
            Destroy(col.gameObject);
            LevelLetterA = 1;
            PlayerPrefs.SetInt("LevelLetterA", LevelLetterA);
        }
    }
}
