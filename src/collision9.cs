/*
 * Starts with cam1 rendering and cam2 off. On hitting a LevelLetter2-tagged object, it destroys
 * that object and saves LevelLetterA2 as 1.
 */
using UnityEngine;

public class collision9 : MonoBehaviour {
    public int LevelLetterA2;
    public Camera cam1, cam2;
    public GameObject water;

    public void Start()
    {
        cam1.enabled = true;
        cam2.enabled = false;
       
    }
    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "LevelLetter2")
        {
            Destroy(col.gameObject);
            LevelLetterA2 = 1;
            PlayerPrefs.SetInt("LevelLetterA2", LevelLetterA2);
        }
        
    }
}
