/*
 * Drives one level's scripted events from the boat's collisions. Start plays the camera's opening
 * clip. Each collision is then matched by tag. A level letter is destroyed and recorded in
 * PlayerPrefs, and each of fifteen trigger tags plays a clip on its own text object. The tag tests
 * are independent, so a collision runs only the branch whose tag it carries.
 */
using UnityEngine;
using UnityEngine.UI;

public class Collision1 : MonoBehaviour {

    /// <summary>
    /// Set to 1 when the letter is collected, and the same value is persisted under the key
    /// LevelLetterG.
    /// </summary>
    public int LevelLetterG;
    public GameObject text1, text2, text3, text4, text5, text6, text7, text8, text9, text10, text11, text12, text13, text14, text15;
    public Camera maincam;

	// Use this for initialization
	void Start () {
        // Requires maincam to carry an Animation component that holds a clip named begingamecam.
        maincam.GetComponent<Animation>().Play("begingamecam");
    }

    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "LevelLetter")
        {
            Destroy(col.gameObject);
            LevelLetterG = 1;
            // Written on every letter hit, so PlayerPrefs keeps the 1 after this component is
            // gone.
            PlayerPrefs.SetInt("LevelLetterG", LevelLetterG);
        }
        if (col.gameObject.tag == "Trigger1")
        {
            text1.GetComponent<Animation>().Play("text");
        }
        if (col.gameObject.tag == "Trigger2")
        {
            text2.GetComponent<Animation>().Play("text");
        }
        if (col.gameObject.tag == "Trigger3")
        {
            text3.GetComponent<Animation>().Play("text");
        }
        if (col.gameObject.tag == "Trigger4")
        {
            text4.GetComponent<Animation>().Play("text");
        }
        if (col.gameObject.tag == "Trigger5")
        {
            text5.GetComponent<Animation>().Play("text");
        }
        if (col.gameObject.tag == "Trigger6")
        {
            text6.GetComponent<Animation>().Play("text");
        }
        if (col.gameObject.tag == "Trigger7")
        {
            text7.GetComponent<Animation>().Play("text");
        }
        if (col.gameObject.tag == "Trigger8")
        {
            text8.GetComponent<Animation>().Play("text");
        }
        if (col.gameObject.tag == "Trigger9")
        {
            text9.GetComponent<Animation>().Play("text");
        }
        if (col.gameObject.tag == "Trigger10")
        {
            text10.GetComponent<Animation>().Play("text");
        }
        if (col.gameObject.tag == "Trigger11")
        {
            text11.GetComponent<Animation>().Play("text");
        }
        if (col.gameObject.tag == "Trigger12")
        {
            text12.GetComponent<Animation>().Play("text");
        }
        if (col.gameObject.tag == "Trigger13")
        {
            // Unlike the other triggers, this one plays a clip named text13 rather than text.
            text13.GetComponent<Animation>().Play("text13");
        }
        if (col.gameObject.tag == "Trigger14")
        {
            text14.GetComponent<Animation>().Play("text");
        }
        if (col.gameObject.tag == "Trigger15")
        {
            text15.GetComponent<Animation>().Play("text");
        }

    }
}
