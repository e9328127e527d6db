/*
 * Drives the main menu and the scenes it links to through presses, swipes and frames, checking the
 * prefs the menu reads and writes. Each test starts in main on a fresh install, so a pref meant
 * for the menu is followed by loading main again.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuPlacesTheSavedBoatModelAtBothSpots()
    {
        // With no spawn saved, model 0 appears twice; saved model 3 goes at z -2 and +2 at the
        // same x.
        Assert.Equal(2, Engine.objects.Count(o => o.name == "Boat0(Clone)"));

        Run("pref spawn 3", "load main");
        var boats = Engine.objects.Where(o => o.name == "Boat3(Clone)").Select(o => o.transform.position.ToString());
        Assert.Equal(new[] { "(93.46, -0.10, -2.00)", "(93.46, -0.10, 2.00)" }, boats);
    }

    [Fact]
    public void SpawnOutsideZeroToFourPlacesNoBoat()
    {
        // A spawn of 5 places no boat clone at all.
        Run("pref spawn 5", "load main");
        Assert.DoesNotContain(Engine.objects, o => o.name.EndsWith("(Clone)"));
    }

    [Fact]
    public void LevelSelectShowsSavedProgress()
    {
        // A collected G turns its label grey. With Locked 4, Level3 is open while Level4 and
        // Level10 are locked, and Last 3 sets the panel to -260 and the label to Level 3.
        Run("pref LevelLetterG 1", "pref Locked 4", "pref Last 3", "load main");

        Assert.Equal(new Color32(50, 50, 50, 255), (Color32)Get<Text>("textUIG").color);
        Assert.Equal(new Color32(255, 255, 255, 255), (Color32)Get<Text>("textUIA").color);
        Assert.True(Get<Button>("Level3").enabled);
        Assert.False(Get<Button>("Level4").enabled);
        Assert.Equal("Lock", Get<Image>("Level10").sprite.name);
        Assert.Null(Get<Image>("Level3").sprite);
        Assert.Equal(-260, Obj("panel").transform.position.x);
        Assert.Equal("Level 3", Get<Text>("text").text);
    }

    [Fact]
    public void SwipeGoesForwardAndBackALevel()
    {
        // A swipe of -20 goes forward and one of 20 goes back, each playing its slide clip; the 60
        // frames let the first slide end.
        Run("touch -20");
        Assert.Equal("Level 2", Get<Text>("text").text);
        Assert.True(Playing("anim", "Next"));

        Run("frames 60", "touch 20");
        Assert.Equal("Level 1", Get<Text>("text").text);
        Assert.True(Playing("anim", "Previous"));
    }

    [Fact]
    public void SwipeStopsAtLevelsOneAndTenAndWaitsForTheSlide()
    {
        // Swipes past level 1 or level 10 do nothing, and a second swipe before the slide ends is
        // ignored.
        Run("touch 20");
        Assert.Equal("Level 1", Get<Text>("text").text);
        Assert.False(Playing("anim", "Previous"));

        Run("touch -20", "touch -20");
        Assert.Equal("Level 2", Get<Text>("text").text);

        Run("pref Last 10", "load main", "touch -20");
        Assert.Equal("Level 10", Get<Text>("text").text);
    }

    [Fact]
    public void ChosenLevelLoadsThroughTheLoadScene()
    {
        // Locked 11 opens every level. The press saves Last, goes through the Load scene and
        // reaches level7 two frames later.
        Run("pref Locked 11", "load main", "press Level7");
        Assert.Equal(7, PlayerPrefs.GetInt("Last"));
        Assert.Equal("Load", Scene);
        Assert.Null(GameObject.FindWithTag("Levels"));

        Run("frames 2");
        Assert.Equal("level7", Scene);
    }

    [Fact]
    public void LockedLevelButtonDoesNothing()
    {
        // Level2 is locked on a fresh install, so the press leaves the scene and Last as they
        // were.
        Run("press Level2");
        Assert.Equal("main", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("Last"));
    }

    [Fact]
    public void MenuButtonsOpenTheirScenes()
    {
        Run("touch -20", "press Back");
        Assert.Equal("Level 1", Get<Text>("text").text);
        Run("press Shop");
        Assert.Equal("shop", Scene);
        Run("load victory", "press back");
        Assert.Equal("main", Scene);
        Run("load victory", "press credits");
        Assert.Equal("credits", Scene);
        Run("press Back");
        Assert.Equal("main", Scene);
    }

    [Fact]
    public void TestButtonsResetAndUnlockProgress()
    {
        // Test2 raises Locked to 11, sets T but not S and clears victorycount, while Test sets
        // Locked to 2 and clears T.
        Run("pref victorycount 1", "press Test2");
        Assert.Equal(11, PlayerPrefs.GetInt("Locked"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelLetterT"));
        Assert.Equal(0, PlayerPrefs.GetInt("LevelLetterS"));
        Assert.Equal(0, PlayerPrefs.GetInt("victorycount"));

        Run("press Test");
        Assert.Equal(2, PlayerPrefs.GetInt("Locked"));
        Assert.Equal(0, PlayerPrefs.GetInt("LevelLetterT"));
    }

    [Fact]
    public void AllElevenLettersOpenVictoryAndAddTheReward()
    {
        // Setting S completes all eleven letters, so within two frames victory opens and 1875 is
        // added: 300 + 1875 = 2175.
        Run("press Test2", "pref LevelLetterS 1", "pref Logs Score 300", "frames 2");
        Assert.Equal("victory", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("victorycount"));
        Assert.Equal(2175, PlayerPrefs.GetInt("Logs Score"));
    }

    [Fact]
    public void VictoryComesOnceAndNotWithALetterMissing()
    {
        // Without S nothing happens. After one victory, going back to main does not award it
        // again, so the score stays 0 + 1875.
        Run("press Test2", "frames 1");
        Assert.Equal("main", Scene);

        Run("pref LevelLetterS 1", "frames 2", "load main", "frames 1");
        Assert.Equal("main", Scene);
        Assert.Equal(1875, PlayerPrefs.GetInt("Logs Score"));
    }
}
