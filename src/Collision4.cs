/*
 * Handles a ramp jump as well as the level letter and the buoy triggers. On hitting a Schans
 * object it plays the jump clip and saves the boat's movement, steering and camera speeds. It then
 * zeroes the boat's speeds and gives the camera a speed derived from the clip length. Update puts
 * the saved values back once the clip has stopped.
 */
using UnityEngine;

public class Collision4 : MonoBehaviour {

    public Animation FBAnim;
    public GameObject FBGM, cam;
    private float mspeed, cspeed, steerspeed;
    private Vector3 pos;
    private Vector3 campos;
    public int LevelLetterM;
    public Animation BuoyR, BuoyL, BuoyU;

    private void OnCollisionEnter(Collision col) {

        // The IsPlaying guard keeps a second hit during the jump from restarting the clip and
        // saving the zeroed speeds over the real ones.
        if (col.gameObject.tag == "Schans" && !FBAnim.IsPlaying("SchansAnim")) {
            FBAnim.Play("SchansAnim");
            Debug.Log("Schans triggered");

            float animLength = FBAnim.GetClip("SchansAnim").length;
            MovementFB fb = FBGM.GetComponent<MovementFB>();

            mspeed = fb.movementSpeed;
            steerspeed = fb.steerSpeed1;

            fb.movementSpeed = 0;
            fb.steerSpeed1 = 0;

            MovementCamera mv = cam.GetComponent<MovementCamera>();

            cspeed = mv.movementSpeed;
            // Example: a 1 s clip gives 21.92 / 2.18, so the camera moves at about 10.06 units per
            // second.
            mv.movementSpeed = 21.92f / (animLength * 2 + 0.18f);

        }

        if (col.gameObject.tag == "LevelLetter") {
            Destroy(col.gameObject);
            LevelLetterM = 1;
            PlayerPrefs.SetInt("LevelLetterM", LevelLetterM);
        }

        // These two triggers are matched by object name, not by tag.
        if (col.gameObject.name == "Trigger1") {
            BuoyL.Play();
            BuoyR.Play();
            Debug.Log("Trigger 1 geraakt");
        }

        if (col.gameObject.name == "Trigger2") {
            BuoyU.Play();
            Debug.Log("Trigger 2 is geraakt");
        }
    }
    void Update()
    {
        // A movement speed of zero after the clip has ended is taken as the sign that the saved
        // speeds are still to be restored.
        if (!FBAnim.IsPlaying("SchansAnim") && FBGM.GetComponent<MovementFB>().movementSpeed == 0)
        {
            MovementFB fb = FBGM.GetComponent<MovementFB>();
            fb.movementSpeed = mspeed;
            fb.steerSpeed1 = steerspeed;

            MovementCamera mv = cam.GetComponent<MovementCamera>();

            mv.movementSpeed = cspeed;

        }
    }
}
