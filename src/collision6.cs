/*
 * Saves LevelLetterF as 1 when the letter is hit. It also plays boat and bridge clips on four
 * triggers, which are matched by object name rather than tag.
 */
using UnityEngine;

public class collision6 : MonoBehaviour {
    public int LevelLetterF;
    public Animation Boat1, Boat2, Boat3, Bridge1, Bridge2;

    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "LevelLetter")
        {
            Destroy(col.gameObject);
            LevelLetterF = 1;
            PlayerPrefs.SetInt("LevelLetterF", LevelLetterF);
        }
        if (col.gameObject.name == "Trigger1")
        {
            Debug.Log("Trigger 1 triggered");
            // Play with no name runs the Animation's default clip, while the later triggers name
            // their clips.
            Boat1.Play();
        }
        if (col.gameObject.name == "Trigger2")
        {
            Debug.Log("Trigger 2 triggered");

            Bridge1.Play("Bridgedown");
        }
        if (col.gameObject.name == "Trigger3")
        {
            Debug.Log("Trigger 3 triggered");
            Bridge2.Play("Bridgeleft");
        }

        if (col.gameObject.name == "Trigger4")
        {
            Debug.Log("Trigger 4 triggered");
            Boat2.Play("Boat2");
            Boat3.Play("Boat3");
        }

    }
}
