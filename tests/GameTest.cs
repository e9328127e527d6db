using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh install in the main menu and plays through the example's commands.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Run("load main");
    }

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands)
        {
            Example.Run(command);
        }
    }

    protected static GameObject Obj(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

    protected static T Get<T>(string name) => Obj(name).GetComponent<T>();

    protected static bool Playing(string name, string clip) => Get<Animation>(name).IsPlaying(clip);

    protected static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
}
