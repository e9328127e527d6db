/*
 * Tracks the log score and ends a run. Start loads the saved log count into the pause and in-game
 * labels. Each Pick Up adds logs and saves the total. An Object hit while specialinv is 1 plays
 * the sinking and game-over sequence, and a Fin hit plays the finish and unlocks levels. Both
 * endings stop steering, move the camera to 0.6 units behind the boat and turn off collision
 * detection, so later hits are not handled.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CollisionBase : MonoBehaviour {

		public Text PauseText;
		public Text IngameCount;
		int Logs;
    public Animation BoatSink;
    public Animation CameraBoatSink;

    public int specialinv = 1;

    public Animation IncomingGameOver;
    public float nextUsage;
    private Text ingamecount;
    private Rigidbody boatRigid;
    private GameObject gameoverall;
    public GameObject GM;
    private Button pbutton;
    private Image logcount;

    public Animation animfinish;
    public GameObject cam;
    public GameObject fishingboat;

    public GameObject special;
    public int logsspecial;


    void Start () {
        // These lookups need objects named LogCount, IngameCount and PButton in the scene. If one
        // is missing, Find returns null and the GetComponent call throws.
        logcount = GameObject.Find("LogCount").GetComponent<Image>();
        ingamecount = GameObject.Find("IngameCount").GetComponent<Text>();
        pbutton = GameObject.Find("PButton").GetComponent<Button>();
        Logs = PlayerPrefs.GetInt("Logs Score");
        PauseText.text = "You have: " + Logs.ToString() + " logs!";
        IngameCount.text = "X" + Logs.ToString();
        SetLogsText();
    }
		
	void Update ()
    {
        // Read every frame so a change to the saved value takes effect during the run; only 1 lets
        // obstacles sink the boat, and a missing key reads as 1.
        specialinv = PlayerPrefs.GetInt("specialinv", 1);
    }
		
	void OnCollisionEnter (Collision col)
    
		{
			if (col.gameObject.tag == "Pick Up")
			{
			Destroy(col.gameObject);
            logsspecial = PlayerPrefs.GetInt("logsspecial");
            // Each pickup is worth 1 plus the saved logsspecial bonus, so a bonus of 2 raises the
            // count by 3.
            Logs += 1 + logsspecial;
			SetLogsText();
			PlayerPrefs.SetInt ("Logs Score", Logs);
			}

        if (col.gameObject.tag == "Object" && specialinv == 1)
        {

            MovementFB mfb = fishingboat.GetComponent<MovementFB>();
            mfb.steerSpeed1 = 0;
            Vector3 campos = cam.transform.position;
            // Only z changes: the camera keeps its x and y and sits 0.6 units behind the boat's z.
            campos.z = transform.position.z - 0.6f;
            cam.transform.position = campos;
 
            BoatSink.GetComponent<Animation>().Play("BoatSink"); // text gameover
            CameraBoatSink.GetComponent<Animation>().Play(); // Camera used for "Gameover"
            IncomingGameOver.GetComponent<Animation>().Play(); 
            ingamecount.gameObject.SetActive(false);
            pbutton.gameObject.SetActive(false); // Escape button
            logcount.gameObject.SetActive(false); 
            boatRigid = GetComponent<Rigidbody>(); 
            boatRigid.detectCollisions = false;
            special.gameObject.SetActive(false);

        }

        if (col.gameObject.tag == "Fin") // Link to EndLevelTriggerBox
        {
            Debug.Log("Het werkt, toch?");
            boatRigid = GetComponent<Rigidbody>();
            boatRigid.detectCollisions = false;
       
            MovementFB mfb = fishingboat.GetComponent<MovementFB>();
            mfb.steerSpeed1 = 0;
            Vector3 campos = cam.transform.position;
            campos.z = transform.position.z - 0.6f;
            cam.transform.position = campos;

            special.gameObject.SetActive(false);

            // Play Boat anim
            CameraBoatSink.GetComponent<Animation>().Play("CameraFinish");
            animfinish.Play();
            pbutton.gameObject.SetActive(false); // Escape button

            Scene scene = SceneManager.GetActiveScene();
            string sceneName = scene.name;
            // The level number is everything after the first five characters of the scene name, so
            // level3 gives 3. A name shorter than five characters, or one whose remainder is not
            // numeric, throws.
            string numberString = sceneName.Substring(5);
            int level = Int32.Parse(numberString);

            // Locked only ever grows: finishing level 3 raises it to 5 unless it is already 5 or
            // more.
            if (PlayerPrefs.GetInt("Locked") < level + 2)
            {
                PlayerPrefs.SetInt("Locked", level + 2);
            }
        }
    }

    void SetLogsText ()
		{
		PauseText.text = "You have: " + Logs.ToString() + " logs!";
		IngameCount.text = "X" + Logs.ToString();
		}
}
