using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loading scene: reads the level number from the name of an object tagged Levels, then loads that
/// level without blocking.
/// </summary>
public class LoadLevel : MonoBehaviour
{
   public Animation anim;
   private string levelName;

    // Use this for initialization
    void Start()
    {
        // Destroy object with tag Levels and use the name to search for level scene
        GameObject levelObject = GameObject.FindWithTag("Levels");
        // The tagged object's name must be just the number, so "level" plus the name matches a
        // scene name.
        string numberString = levelObject.name;
        levelName = "level" + numberString;
        // The object is destroyed after its name is read, so the next load of this scene needs a
        // new tagged object.
        Destroy(levelObject);

		StartCoroutine (LoadScene(levelName));

    }

	IEnumerator LoadScene(string sceneName)
	{

		// Waiting one frame lets this scene, and the animation on it, draw before the load starts.
		yield return null;

		AsyncOperation loadingOperation = SceneManager.LoadSceneAsync (sceneName);

		while (!loadingOperation.isDone) {

            Debug.Log(levelName);
            yield return null;
		}

			yield return loadingOperation;
		}
}
