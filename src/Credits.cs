/*
 * Back loads the scene named main when it is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Credits : MonoBehaviour {

	public void Back () {
        SceneManager.LoadScene("main");
    }
}
