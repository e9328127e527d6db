/*
 * Destroys the touched level letter and stores LevelLetterO2 as 1 in PlayerPrefs.
 */
using UnityEngine;

public class collision8 : MonoBehaviour {

    public int LevelLetterO2;
    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "LevelLetter")
        {
            Destroy(col.gameObject);
            LevelLetterO2 = 1;
            PlayerPrefs.SetInt("LevelLetterO2", LevelLetterO2);
        }
    }
}
