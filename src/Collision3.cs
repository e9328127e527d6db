/*
 * Reacts to the boat's collisions by tag. A level letter is destroyed and LevelLetterE is saved as
 * 1, Trigger1 plays the bridgefell1 clip, and Trigger2 starts five boat clips together.
 */
using UnityEngine;

public class Collision3 : MonoBehaviour {

    public Animation bridgefell1;
    public Animation boatobject4, boatobject5, boatobject6, boatobject7, boatobject8;
    public int LevelLetterE;

    private void OnCollisionEnter(Collision col) {
        if (col.gameObject.tag == "LevelLetter") {
            Destroy(col.gameObject);
            LevelLetterE = 1;
            PlayerPrefs.SetInt("LevelLetterE", LevelLetterE);
        }
        if (col.gameObject.tag == "Trigger1")
        {
            bridgefell1.GetComponent<Animation>().Play("bridgefell1");
            Debug.Log("triggerd1");
        }

        if (col.gameObject.tag == "Trigger2")
        {
            // Each boat plays the clip named after its own field, so every Animation must contain
            // a clip with exactly that name.
            boatobject4.GetComponent<Animation>().Play("boatobject4");
            boatobject5.GetComponent<Animation>().Play("boatobject5");
            boatobject6.GetComponent<Animation>().Play("boatobject6");
            boatobject7.GetComponent<Animation>().Play("boatobject7");
            boatobject8.GetComponent<Animation>().Play("boatobject8");
            Debug.Log("triggerd2");
        }
    }
}
