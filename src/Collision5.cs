/*
 * Trigger1 plays the all180 clip. Touching the level letter destroys it and stores LevelLetterO as
 * 1 in PlayerPrefs.
 */
using UnityEngine;

public class Collision5 : MonoBehaviour {
    public Animation all180;
    public int LevelLetterO;
    private void OnCollisionEnter(Collision col) {
        if (col.gameObject.tag == "Trigger1")
        {
            all180.Play("all180");
        }
        if (col.gameObject.tag == "LevelLetter")
        {
            Destroy(col.gameObject);
            LevelLetterO = 1;
            PlayerPrefs.SetInt("LevelLetterO", LevelLetterO);
        }
    }
}
