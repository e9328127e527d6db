/*
 * Combines several levels' collision events. Two letter tags save LevelLetterS and LevelLetterT,
 * and numbered triggers play boat, bridge, turn and rising clips. A Schans hit runs the same ramp
 * jump as Collision4, using the SchansAnimLevel10 clip. During the jump the boat's movement and
 * steering are zeroed and the camera moves at a speed derived from the clip length. Update
 * restores the saved speeds when the clip stops.
 */
using UnityEngine;

public class collision10 : MonoBehaviour {
    public int LevelLetterT;
    public Animation animBoat1, animBoat2;
    public int LevelLetterS;
    public Animation bridgefell1;
    public Animation all180;
    public Animation water;
    public Animation boat;
    public Animation cam;
    public Animation FBAnim;
   
    public GameObject FBGM, maincam;
    private float mspeed, cspeed, steerspeed;

    private void OnCollisionEnter(Collision col) {
        // LevelLetter2 maps to T and LevelLetter1 maps to S, so each letter needs its own tag.
        if (col.gameObject.tag == "LevelLetter2") {
            Destroy(col.gameObject);
            LevelLetterT = 1;
            PlayerPrefs.SetInt("LevelLetterT", LevelLetterT);
        }
        if (col.gameObject.tag == "LevelLetter1") {
            Destroy(col.gameObject);
            LevelLetterS = 1;
            PlayerPrefs.SetInt("LevelLetterS", LevelLetterS);
        }
        if (col.gameObject.tag == "Trigger1") {
            animBoat1.Play();
            Debug.Log("Boat 1 triggered");
            animBoat2.Play();
            Debug.Log("Boat 2 triggered");
        }
        if (col.gameObject.tag == "Trigger2") {
            bridgefell1.GetComponent<Animation>().Play("bridgefell1");
        }

        if (col.gameObject.tag == "Trigger4") {
            all180.Play("afteranim");
        }
        if (col.gameObject.tag == "Trigger5") {
            boat.GetComponent<Animation>().Play("boatup");
            water.GetComponent<Animation>().Play("WaterUp");
            cam.GetComponent<Animation>().Play("cameraup");
        }

        // The IsPlaying test keeps a repeat hit during the jump from saving the zeroed speeds over
        // the real ones.
        if (col.gameObject.tag == "Schans" && !FBAnim.IsPlaying("SchansAnimLevel10"))
        {
            FBAnim.Play("SchansAnimLevel10");
            Debug.Log("Schans triggered");

            float animLength = FBAnim.GetClip("SchansAnimLevel10").length;
            MovementFB fb = FBGM.GetComponent<MovementFB>();

            mspeed = fb.movementSpeed;
            steerspeed = fb.steerSpeed1;
           

            fb.movementSpeed = 0;
            fb.steerSpeed1 = 0;

            MovementCamera mv = maincam.GetComponent<MovementCamera>();

            cspeed = mv.movementSpeed;
           
            // Example: a 2 s clip gives 21.92 / 4.18, so the camera moves at about 5.24 units per
            // second.
            mv.movementSpeed = 21.92f / (animLength * 2 + 0.18f);
        }

        
    }
    void Update()
    {
        // A zero movement speed once the clip has ended signals that the saved speeds are due to
        // be restored.
        if (!FBAnim.IsPlaying("SchansAnimLevel10") && FBGM.GetComponent<MovementFB>().movementSpeed == 0)
        {
            MovementFB fb = FBGM.GetComponent<MovementFB>();
            fb.movementSpeed = mspeed;
            fb.steerSpeed1 = steerspeed;
          

            MovementCamera mv = maincam.GetComponent<MovementCamera>();

          
            mv.movementSpeed = cspeed;

        }
    }
}
