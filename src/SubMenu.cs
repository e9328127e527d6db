/*
 * Drives a level-select screen that reads saved progress from PlayerPrefs on Start and turns it
 * into screen state. Eleven letter flags decide which labels turn dark, and the "Locked" value
 * decides which level buttons are disabled. The "Last" value decides which level page the panel
 * starts on. Update then pages the view left or right on horizontal touch swipes while the two
 * page animations are idle. LevelSelect records the chosen level and loads the loading scene. Test
 * and Test2 overwrite the same saved keys, but the screen only reflects them the next time Start
 * runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class SubMenu : MonoBehaviour
{
    public Animation anim;
    public GameObject gm;
    public Text text;
    public GameObject panel;
    /// <summary>
    /// Current page number, kept between 1 and 10 by the bounds checks in Update, and shown in the
    /// label as "Level N".
    /// </summary>
    private int count = 1;
    /// <summary>
    /// Loop cursor in Start: it begins at the saved "Locked" value and counts up past 10.
    /// </summary>
    private int locked;
    public Sprite sprite;
    private Image img;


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

    public Text textUIG;
    public Text textUIA;
    public Text textUIM;
    public Text textUIE;
    public Text textUIO;
    public Text textUIF;
    public Text textUIB;
    public Text textUIO2;
    public Text textUIA2;
    public Text textUIT;
    public Text textUIS;

    public void Start()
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

        // A flag value of 1 darkens that letter's label to gray (50,50,50). Any other value,
        // including the default of 0 for a missing key, leaves the label's original color.
        if(LevelLetterG == 1)
        {
            textUIG.color = new Color32(50, 50, 50, 255);
        }
        if (LevelLetterA == 1)
        {
            textUIA.color = new Color32(50, 50, 50, 255);
        }
        if (LevelLetterM == 1)
        {
            textUIM.color = new Color32(50, 50, 50, 255);
        }
        if (LevelLetterE == 1)
        {
            textUIE.color = new Color32(50, 50, 50, 255);
        }
        if (LevelLetterO == 1)
        {
            textUIO.color = new Color32(50, 50, 50, 255);
        }
        if (LevelLetterF == 1)
        {
            textUIF.color = new Color32(50, 50, 50, 255);
        }
        if (LevelLetterB == 1)
        {
            textUIB.color = new Color32(50, 50, 50, 255);
        }
        if (LevelLetterO2 == 1)
        {
            textUIO2.color = new Color32(50, 50, 50, 255);
        }
        if (LevelLetterA2 == 1)
        {
            textUIA2.color = new Color32(50, 50, 50, 255);
        }
        if (LevelLetterT == 1)
        {
            textUIT.color = new Color32(50, 50, 50, 255);
        }
        if (LevelLetterS == 1)
        {
            textUIS.color = new Color32(50, 50, 50, 255);
        }


        // A missing key reads as 0, so a fresh save is set to 2, which leaves only Level1 open.
        if (PlayerPrefs.GetInt("Locked") == 0)
        {
            PlayerPrefs.SetInt("Locked", 2);
        }

        locked = PlayerPrefs.GetInt("Locked");

        // Every button from Level{Locked} to Level10 is disabled and given the locked sprite. For
        // example, Locked = 4 locks Level4 through Level10, and Locked = 11 skips the loop
        // entirely. GameObject.Find needs an active object with each of these names, or the
        // GetComponent call fails on null.
        while(locked <= 10)
        {
            string name = "Level" + locked;
            Button button = GameObject.Find(name).GetComponent<Button>();
            button.enabled = false;
            // Only the first Image found under the button, which may be the button's own Image,
            // gets the locked sprite.
            img = button.transform.GetComponentInChildren<Image>();
            img.sprite = sprite;
            locked += 1;
        }

        // Like "Locked", a missing "Last" reads as 0 and is defaulted, here to level 1.
        if (PlayerPrefs.GetInt("Last") == 0)
        {
            PlayerPrefs.SetInt("Last", 1);
        }

        int last = PlayerPrefs.GetInt("Last");

        Vector3 position = panel.transform.position;
        // Each page is 130 units wide, so last = 3 moves the panel to x = -260 and shows the third
        // level.
        position.x = (last - 1) * -130;
        panel.transform.position = position;

        count = last;
        text.text = "Level " + count;

    }

    public void LevelSelect()
    {
        string name = EventSystem.current.currentSelectedGameObject.name;

        // Drops the first five characters of the selected object's name, so "Level7" yields "7".
        // int.Parse throws if the remaining characters are not a number.
        string numberString = name.Substring(5);
        PlayerPrefs.SetInt("Last", int.Parse(numberString));

        // An empty object named after the level number and tagged "Levels" is kept alive across
        // the scene change by DontDestroyOnLoad. The "Levels" tag must exist in the project's tag
        // list, or assigning it throws.
        GameObject levelObject = new GameObject();
        levelObject.name = numberString;
        levelObject.tag = "Levels";

        DontDestroyOnLoad(levelObject);

        SceneManager.LoadScene("Load");
    }

    public void Back()
    {
        SceneManager.LoadScene("Main");
    }

    public void Shop()
    {
        SceneManager.LoadScene("shop");
    }

    public void Update()
    {
        Vector3 position = this.transform.position;
        Vector3 position1 = gm.transform.position;

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // Ignoring swipes while either animation plays means one swipe advances only one
                // page, even though a drag gives many Moved frames.
                if (!anim.IsPlaying("Next") && !anim.IsPlaying("Previous"))
                {
                    Vector2 touchDelta = Input.GetTouch(0).deltaPosition;

                    // A rightward drag of more than 10 pixels in one frame goes back one page,
                    // except on page 1. A leftward drag of more than 10 pixels goes forward,
                    // except on page 10.
                    if (touchDelta.x > 10 && count != 1)
                    {
                        anim.Play("Previous");
                        position = this.transform.position;
                        // Only gm's x is replaced by this object's x. Its y and z keep the values
                        // read at the top of Update.
                        position1.x = position.x;
                        gm.transform.position = position1;
                        count -= 1;
                        text.text = "Level " + count;
                    }

                    if (touchDelta.x < -10 && count != 10)
                    {
                        anim.Play("Next");
                        position = this.transform.position;
                        position1.x = position.x;
                        gm.transform.position = position1;
                        count += 1;
                        text.text = "Level " + count;
                    }
                }
            }
        }
    }

    public void Test()
    {
        // Resets the saved progress so the next Start locks Level2 through Level10 and leaves
        // every letter label its original color.
        PlayerPrefs.SetInt("Locked", 2);
        PlayerPrefs.SetInt("LevelLetterG", 0);
        PlayerPrefs.SetInt("LevelLetterA", 0);
        PlayerPrefs.SetInt("LevelLetterM",0);
        PlayerPrefs.SetInt("LevelLetterE", 0);
        PlayerPrefs.SetInt("LevelLetterO", 0);
        PlayerPrefs.SetInt("LevelLetterF", 0);
        PlayerPrefs.SetInt("LevelLetterB", 0);
        PlayerPrefs.SetInt("LevelLetterO2", 0);
        PlayerPrefs.SetInt("LevelLetterA2", 0);
        PlayerPrefs.SetInt("LevelLetterT", 0);
        PlayerPrefs.SetInt("LevelLetterS", 0);
    }

    public void Test2()
    {
        // A value of 11 is above the loop limit of 10, so the next Start disables no level
        // buttons.
        PlayerPrefs.SetInt("Locked", 11);
        PlayerPrefs.SetInt("LevelLetterG", 1);
        PlayerPrefs.SetInt("LevelLetterA", 1);
        PlayerPrefs.SetInt("LevelLetterM", 1);
        PlayerPrefs.SetInt("LevelLetterE", 1);
        PlayerPrefs.SetInt("LevelLetterO", 1);
        PlayerPrefs.SetInt("LevelLetterF", 1);
        PlayerPrefs.SetInt("LevelLetterB", 1);
        PlayerPrefs.SetInt("LevelLetterO2", 1);
        PlayerPrefs.SetInt("LevelLetterA2", 1);
        PlayerPrefs.SetInt("LevelLetterT", 1);

        PlayerPrefs.SetInt("victorycount", 0);
    }
}
