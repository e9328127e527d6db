/*
 * Runs one level's scripted scenery from the boat's collisions. Numbered triggers play buoy and
 * boat clips, Trigger3 starts a rise of the boat, water and camera, and the level letter is saved
 * as LevelLetterB. Hitting an Object or Trigger6 stops the boat and camera rise but leaves the
 * water clip running.
 */
using UnityEngine;

public class Collision7 : MonoBehaviour {
    public GameObject buoy1, buoy2;
    public Animation buoyobject5, buoyobject6, buoyobject9, boatobject2, boatobject3, boatobject5;
    public Animation buoyobject22, buoyobject1, buoyobject52, buoyobject62, buoyobject92, buoyobject10, buoyobject11;

    public Animation water, boat, cam;

    public int LevelLetterB;

    private void OnCollisionEnter(Collision col) {
        if (col.gameObject.tag == "Trigger1") {
            // buoy1 and buoy2 are GameObjects, so each one must carry its own Animation component
            // with the named clip.
            buoy1.GetComponent<Animation>().Play("Buoys1");
        }
        if (col.gameObject.tag == "Trigger2") {
            buoy2.GetComponent<Animation>().Play("Buoys2");
        }
        if (col.gameObject.tag == "Trigger3") {
            // The three clips start in the same frame, so the boat, the water and the camera move
            // up together.
            boat.GetComponent<Animation>().Play("boatup");
            water.GetComponent<Animation>().Play("WaterUp");
            cam.GetComponent<Animation>().Play("cameraup");
        }
        if (col.gameObject.tag == "Trigger4") {
            buoyobject6.GetComponent<Animation>().Play("buoyobject6");
            buoyobject5.GetComponent<Animation>().Play("buoyobject5");
            buoyobject9.GetComponent<Animation>().Play("buoyobject9");

        }
        if (col.gameObject.tag == "Trigger5") {
            boatobject2.GetComponent<Animation>().Play("boatobject2");
            boatobject3.GetComponent<Animation>().Play("boatobject3");
            boatobject5.GetComponent<Animation>().Play("boatobject5");
        }
        if (col.gameObject.tag == "Trigger6") {
            // Clip names containing (2) must match the names in each Animation exactly, brackets
            // included.
            buoyobject22.GetComponent<Animation>().Play("buoyobject2(2)");
            buoyobject1.GetComponent<Animation>().Play("buoyobject1");
            buoyobject52.GetComponent<Animation>().Play("buoyobject5(2)");
            buoyobject62.GetComponent<Animation>().Play("buoyobject6(2)");
            buoyobject92.GetComponent<Animation>().Play("buoyobject9(2)");
            buoyobject10.GetComponent<Animation>().Play("buoyobject10");
            buoyobject11.GetComponent<Animation>().Play("buoyobject11");
        }
        if (col.gameObject.tag == "Object") {
            boat.GetComponent<Animation>().Stop("boatup");
            cam.GetComponent<Animation>().Stop("cameraup");
        }

        // This is a second Trigger6 test, so the same collision that starts the buoy clips above
        // also stops the boat and camera rise.
        if (col.gameObject.tag == "Trigger6") {
            boat.GetComponent<Animation>().Stop("boatup");
            cam.GetComponent<Animation>().Stop("cameraup");
        }
        if (col.gameObject.tag == "LevelLetter") {
            Destroy(col.gameObject);
            LevelLetterB = 1;
            PlayerPrefs.SetInt("LevelLetterB", LevelLetterB);
        }
    }
}
