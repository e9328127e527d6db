/*
 * Polls the saved letter flags every frame. The first time all eleven are 1 while "victorycount"
 * is still 0, it loads the victory scene, sets "victorycount" so this happens only once, and adds
 * a reward to the saved log score. The two public methods are scene-change handlers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Victory : MonoBehaviour
{
    public int LevelLetterG;
    public int LevelLetterA;
    public int LevelLetterM;
    public int LevelLetterE;
    public int LevelLetterO;
    public int LevelLetterF;
    public int LevelLetterB;
    public int LevelLetterO2;
    public int LevelLetterA2;
    public int LevelLetterT;
    public int LevelLetterS;

    public int victorycount;
    private int Logs;

    private void Update()
    {
        LevelLetterG = PlayerPrefs.GetInt("LevelLetterG");
        LevelLetterA = PlayerPrefs.GetInt("LevelLetterA");
        LevelLetterM = PlayerPrefs.GetInt("LevelLetterM");
        LevelLetterE = PlayerPrefs.GetInt("LevelLetterE");
        LevelLetterO = PlayerPrefs.GetInt("LevelLetterO");
        LevelLetterF = PlayerPrefs.GetInt("LevelLetterF");
        LevelLetterB = PlayerPrefs.GetInt("LevelLetterB");
        LevelLetterO2 = PlayerPrefs.GetInt("LevelLetterO2");
        LevelLetterA2 = PlayerPrefs.GetInt("LevelLetterA2");
        LevelLetterT = PlayerPrefs.GetInt("LevelLetterT");
        LevelLetterS = PlayerPrefs.GetInt("LevelLetterS");

        victorycount = PlayerPrefs.GetInt("victorycount");

        if (LevelLetterG == 1 && victorycount == 0 && LevelLetterA == 1 && LevelLetterM == 1 && LevelLetterE == 1 && LevelLetterO == 1
            && LevelLetterF == 1 && LevelLetterB == 1 && LevelLetterO2 == 1 && LevelLetterA2 == 1 && LevelLetterT == 1 && LevelLetterS == 1)
        {
            if (victorycount == 0)
            {
                SceneManager.LoadScene("victory");
            }
            // Setting the count to 1 makes the condition above false on later frames, so the scene
            // load and the reward happen only once. The LoadScene call above does not stop this
            // method, so these lines run in the same frame.
            PlayerPrefs.SetInt("victorycount", 1);
            // The reward is added to the logs already saved.
            Logs = PlayerPrefs.GetInt("Logs Score") + 1875;
            // With a saved score of 100, this stores 1975.
            PlayerPrefs.SetInt("Logs Score", Logs);
        }

    }

    public void back()
    {
        SceneManager.LoadScene("main");
    }

    public void credits()
    {
        SceneManager.LoadScene("credits");
    }
}
