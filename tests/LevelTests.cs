/*
 * Plays each level scene through text commands and checks the boat, the camera, pickups, triggers
 * and water against saved PlayerPrefs. Every test starts in the main menu on a fresh install. It
 * sets any prefs before the load, then injects hits, touches or frames and reads state back by
 * object name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Water;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void BoatRunsDownTheRiverAndSteersWhileTheCameraKeepsPace()
    {
        Run("load level2");
        var boat = Obj("Boat").transform;
        float x = boat.position.x;

        // Sixty frames move the boat 10 units toward negative x, and the camera's x must track the
        // boat's to three decimals.
        Run("frames 60");
        Assert.Equal(x - 10, boat.position.x, 3);
        Assert.Equal(boat.position.x, Obj("Camera").transform.position.x, 3);

        // A held touch of 30 steers sideways; the expected z is 30 × 0.5 / 60 = 0.25.
        Run("touch 30");
        Assert.Equal(30 * 0.5f / 60, boat.position.z, 4);
    }

    [Fact]
    public void PickingUpALogCountsItWithTheSavedBonus()
    {
        // Starting from 5 saved logs with a bonus of 2, one pickup gives 5 + 1 + 2 = 8, shown on
        // both the pause text and the in-game counter, and the picked log is removed.
        Run("pref Logs Score 5", "pref logsspecial 2", "load level2", "hit Pick Up");
        Assert.Null(Obj("Pick Up"));
        Assert.Equal(8, PlayerPrefs.GetInt("Logs Score"));
        Assert.Equal("You have: 8 logs!", Get<Text>("PauseText").text);
        Assert.Equal("X8", Get<Text>("IngameCount").text);
    }

    [Fact]
    public void ObstacleSinksTheBoatOnAFreshInstall()
    {
        // With no prefs set, an obstacle stops steering, puts the camera 0.6 behind the boat on z,
        // plays the sinking clips and hides the HUD objects.
        Run("load level2", "hit Object");
        Assert.Equal(0, Get<MovementFB>("Boat").steerSpeed1);
        Assert.Equal(Obj("Boat").transform.position.z - 0.6f, Obj("Camera").transform.position.z, 4);
        Assert.True(Playing("BoatSink", "BoatSink"));
        Assert.True(Playing("Camera", "Camera"));
        Assert.True(Playing("IncomingGameOver", "IncomingGameOver"));
        Assert.All(new[] { "IngameCount", "LogCount", "PButton", "special" }, name => Assert.False(Obj(name).activeSelf));
    }

    [Fact]
    public void SunkBoatTakesNoMoreHitsAndShopInvincibilityKeepsItAfloat()
    {
        // Once the boat has sunk, the finish and a pickup change nothing: Locked stays 2 and the
        // score stays 0.
        Run("load level2", "hit Object", "hit Fin", "hit Pick Up");
        Assert.Equal(2, PlayerPrefs.GetInt("Locked"));
        Assert.Equal(0, PlayerPrefs.GetInt("Logs Score"));

        // With specialinv set to 0 and one frame run after the load, the same obstacle leaves
        // collisions on and the pause button shown.
        Run("pref specialinv 0", "load level2", "frames 1", "hit Object");
        Assert.True(Get<Rigidbody>("Boat").detectCollisions);
        Assert.True(Obj("PButton").activeSelf);
    }

    [Fact]
    public void FinishUnlocksTheNextLevel()
    {
        // Finishing turns off collisions and steering, plays the finish clips, hides the pause
        // button and sets Locked to 5 for level3.
        Run("load level3", "hit Fin");
        Assert.False(Get<Rigidbody>("Boat").detectCollisions);
        Assert.Equal(0, Get<MovementFB>("Boat").steerSpeed1);
        Assert.True(Playing("Camera", "CameraFinish"));
        Assert.True(Playing("animfinish", "animfinish"));
        Assert.False(Obj("PButton").activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("Locked"));
    }

    [Fact]
    public void FinishingAnEarlierLevelNeverLowersLocked()
    {
        // Locked only rises: a saved 8 is above what level3 gives, so it stays 8.
        Run("pref Locked 8", "load level3", "hit Fin");
        Assert.Equal(8, PlayerPrefs.GetInt("Locked"));
    }

    [Theory]
    [InlineData("level1", "LevelLetter", "LevelLetterG")]
    [InlineData("level2", "LevelLetter", "LevelLetterA")]
    [InlineData("level3", "LevelLetter", "LevelLetterE")]
    [InlineData("level4", "LevelLetter", "LevelLetterM")]
    [InlineData("level6", "LevelLetter", "LevelLetterO")]
    [InlineData("level7", "LevelLetter", "LevelLetterF")]
    [InlineData("level8", "LevelLetter", "LevelLetterB")]
    [InlineData("level9", "LevelLetter", "LevelLetterO2")]
    [InlineData("level9", "LevelLetter2", "LevelLetterA2")]
    [InlineData("level10", "LevelLetter1", "LevelLetterS")]
    [InlineData("level10", "LevelLetter2", "LevelLetterT")]
    public void LevelLetterIsCollectedAndSaved(string level, string tag, string key)
    {
        // The hit letter is destroyed and its key set to 1. level9 and level10 each hold two
        // letters under separate tags.
        Run("load " + level, "hit " + tag);
        Assert.Null(Obj(tag));
        Assert.Equal(1, PlayerPrefs.GetInt(key));
    }

    [Theory]
    [InlineData("level1", "Trigger1", "text1", "text")]
    [InlineData("level1", "Trigger13", "text13", "text13")]
    [InlineData("level1", "Trigger15", "text15", "text")]
    [InlineData("level2", "Trigger1", "animBoat2", "animBoat2")]
    [InlineData("level3", "Trigger2", "boatobject8", "boatobject8")]
    [InlineData("level4", "Trigger2", "BuoyU", "BuoyU")]
    [InlineData("level6", "Trigger1", "all180", "all180")]
    [InlineData("level7", "Trigger3", "Bridge2", "Bridgeleft")]
    [InlineData("level8", "Trigger3", "water", "WaterUp")]
    [InlineData("level8", "Trigger6", "buoyobject22", "buoyobject2(2)")]
    [InlineData("level10", "Trigger4", "all180", "afteranim")]
    public void TriggerStartsItsClip(string level, string trigger, string name, string clip)
    {
        // Each trigger starts the given clip on the given object, whose name often differs from
        // the clip's, as with Bridge2 playing Bridgeleft.
        Run("load " + level, "hit " + trigger);
        Assert.True(Playing(name, clip));
    }

    [Fact]
    public void LevelsStartWithTheirCameras()
    {
        // level9 has two cameras, of which only Camera starts enabled.
        Run("load level1");
        Assert.True(Playing("Camera", "begingamecam"));

        Run("load level9");
        Assert.True(Get<Camera>("Camera").enabled);
        Assert.False(Get<Camera>("cam2").enabled);
    }

    [Fact]
    public void Level8RiseStopsOnAnObstacleOrTrigger6()
    {
        // With specialinv 0 the obstacle stops only the boat's rise, while the water keeps rising.
        Run("pref specialinv 0", "load level8", "hit Trigger3", "hit Object");
        Assert.False(Playing("Boat", "boatup"));
        Assert.True(Playing("water", "WaterUp"));

        // A fresh rise is then ended by Trigger6, which stops both the boat's and the camera's
        // rise clips.
        Run("hit Trigger3", "hit Trigger6");
        Assert.False(Playing("Boat", "boatup"));
        Assert.False(Playing("Camera", "cameraup"));
    }

    [Theory]
    [InlineData("level4", "SchansAnim")]
    [InlineData("level10", "SchansAnimLevel10")]
    public void RampJumpPausesTheBoatUntilItsClipEnds(string level, string clip)
    {
        // During the jump the boat stands still and the camera runs at 21.92 / 2.18 ≈ 10.06. After
        // 61 frames the speeds are back to 10, 0.5 and 10.
        Run("load " + level, "hit Schans");
        var boat = Get<MovementFB>("Boat");
        var cam = Get<MovementCamera>("Camera");
        Assert.True(Playing("Boat", clip));
        Assert.Equal(0, boat.movementSpeed);
        Assert.Equal(0, boat.steerSpeed1);
        Assert.Equal(21.92f / 2.18f, cam.movementSpeed, 4);

        Run("frames 61");
        Assert.Equal(10, boat.movementSpeed);
        Assert.Equal(0.5f, boat.steerSpeed1);
        Assert.Equal(10, cam.movementSpeed);
    }

    [Fact]
    public void SecondRampHitDuringTheJumpKeepsTheSavedSpeeds()
    {
        // A second hit at frame 30 still leads back to 10 after 61 frames in all, not to the
        // zeroes in force at that hit.
        Run("load level4", "hit Schans", "frames 30", "hit Schans", "frames 31");
        Assert.Equal(10, Get<MovementFB>("Boat").movementSpeed);
        Assert.Equal(10, Get<MovementCamera>("Camera").movementSpeed);
    }

    [Fact]
    public void LogsArePlacedAlongTheCourse()
    {
        Run("load level2");
        // level2 spawns 130 logs at whole-number x from -400 to 79, height 0.4 and z within ±4,
        // with no rotation about y or z. In level1 the first log sits at (-100, 0.4, -2).
        var logs = Engine.objects.Where(o => o.name == "Log(Clone)").Select(o => o.transform).ToList();
        Assert.Equal(130, logs.Count);
        Assert.All(logs, log =>
        {
            Assert.InRange(log.position.x, -400, 79);
            Assert.Equal(log.position.x, (int)log.position.x);
            Assert.Equal(0.4f, log.position.y);
            Assert.InRange(log.position.z, -4, 4);
            Assert.Equal(0, log.rotation.y);
            Assert.Equal(0, log.rotation.z);
        });

        Run("load level1");
        Assert.Equal("(-100.00, 0.40, -2.00)", Obj("Log(Clone)").transform.position.ToString());
    }

    [Fact]
    public void CrossingBoatsMoveAndLogsFloat()
    {
        Run("load level1");
        float z = Obj("CrossingBoat1").transform.position.z;
        // Over 60 frames CrossingBoat1 gains 0.3 on z and CrossingBoat2 ends at the mirrored -z -
        // 0.3. Logs bob 0.1 once per second of fixed time and turn about y.
        Run("frames 60");
        Assert.Equal(z + 0.3f, Obj("CrossingBoat1").transform.position.z, 3);
        Assert.Equal(-z - 0.3f, Obj("CrossingBoat2").transform.position.z, 3);
        var log = Obj("Log(Clone)").transform;
        Assert.Equal(0.4f + Mathf.Sin(Time.fixedTime * Mathf.PI * 2) * 0.1f, log.position.y, 5);
        Assert.NotEqual(0, log.rotation.y);
    }

    [Fact]
    public void WaterScrollsDisplacesAndTakesTheLightDirection()
    {
        // The wave offset uses t = time / 20 × 0.063, wrapped into [0, 1) at rates 19 and -16. The
        // displacement keyword follows whether GerstnerDisplace is enabled, and the light
        // direction is taken from specularLight's forward.
        Run("load level2", "frames 1");
        var material = Get<WaterBase>("water").sharedMaterial;
        var offset = material.GetVector("_WaveOffset");
        float t = Time.time / 20 * 0.063f;
        Assert.Equal(Mathf.Repeat(19 * t, 1), offset.x, 5);
        Assert.Equal(Mathf.Repeat(-16 * t, 1), offset.z, 5);
        Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
        Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
        Assert.Equal(Obj("specularLight").transform.forward.z, material.GetVector("_WorldLightDir").z);

        Get<GerstnerDisplace>("water").enabled = false;
        Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
        Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
    }
}
