using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MovementTests
{
    [Fact]
    public void BoatRunsDownTheRiverAndSteersWhileTheCameraKeepsPace()
    {
        var boat = new GameObject("Boat").AddComponent<MovementFB>();
        var cam = new GameObject("Camera").AddComponent<MovementCamera>();

        for (int i = 0; i < 60; i++)
        {
            Engine.Frame(1 / 60f);
        }
        Assert.Equal(-boat.movementSpeed, boat.transform.position.x, 3);
        Assert.Equal(boat.transform.position.x, cam.transform.position.x, 3);
        Assert.Equal(0, boat.transform.position.z);

        Engine.touches.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(30, 0) });
        Engine.Frame(1 / 60f);
        Assert.Equal(30 * boat.steerSpeed1 / 60, boat.transform.position.z, 4);
        Assert.Equal(boat.transform.position.x, cam.transform.position.x, 3);
        Object.Destroy(boat.gameObject);
        Object.Destroy(cam.gameObject);
    }
}
