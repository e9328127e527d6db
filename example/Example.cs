// The engine's part, for a terminal: puts in each scene's objects as the editor would, runs the
// frames, and delivers the player's touches, button clicks and the boat's collisions, read as
// commands from standard input. No scenes or art are written: objects are made here, clips are
// blank with a length of 1 s, sprites are empty.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Water;
using Object = UnityEngine.Object;

public static class Example
{
    // Script fields that stand for an object the scene holds under another name.
    static readonly Dictionary<string, string> aliases = new Dictionary<string, string>
    {
        ["fishingboat"] = "Boat", ["FBGM"] = "Boat", ["FBAnim"] = "Boat", ["boat"] = "Boat",
        ["cam"] = "Camera", ["maincam"] = "Camera", ["cam1"] = "Camera", ["CameraBoatSink"] = "Camera",
    };

    /// <summary>
    /// Each scene's builder is keyed by the name that "load" takes. The EventSystem is made once
    /// here and kept over loads, so Press finds EventSystem.current in every scene.
    /// </summary>
    static Example()
    {
        Engine.scenes["main"] = Menu;
        Engine.scenes["Load"] = () => Fill(Add<LoadLevel>("LoadLevel"));
        Engine.scenes["victory"] = () =>
        {
            var victory = Add<Victory>("Victory");
            Button("back", victory.back);
            Button("credits", victory.credits);
        };
        Engine.scenes["credits"] = () => Button("Back", Add<Credits>("Credits").Back);
        // The shop scene holds nothing, because only its name is checked after Shop is pressed.
        Engine.scenes["shop"] = () => { };
        for (int n = 1; n <= 10; n++)
        {
            // This is a copy for each pass. Without it the lambdas would share n, which is 11 once
            // the loop ends.
            int level = n;
            Engine.scenes["level" + n] = () => Level(level);
        }
        Object.DontDestroyOnLoad(Add<EventSystem>("EventSystem").gameObject);
    }

    public static void Main()
    {
        // The menu is loaded before the first command is read.
        Run("load main");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Redirected input is echoed, so that a script's output reads as a transcript of
            // commands and replies.
            if (Console.IsInputRedirected)
            {
                Console.WriteLine("> " + line);
            }
            // Only bad numbers from "frames" and "touch" are caught, and any other exception ends
            // the run.
            try
            {
                Run(line);
            }
            catch (FormatException)
            {
                Console.WriteLine("Not a number: " + line);
            }
        }
    }

    /// <summary>Runs one command; its argument is the rest of the line.</summary>
    public static void Run(string line)
    {
        // The line splits into at most two parts, so the argument keeps its spaces, as in "hit
        // Pick Up" or "pref Logs Score 5". An empty or blank line gives the "" case.
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "":
                break;
            case "load":
                SceneManager.LoadScene(arg);
                // One frame runs here, so the new scene's scripts have started before the next
                // command.
                Frame();
                break;
            case "frames":
                // A count of 0 or below runs no frame.
                for (int i = int.Parse(arg); i > 0; i--)
                {
                    Frame();
                }
                break;
            case "touch":
                // This is a sideways drag of arg pixels, followed by one frame for the scripts to
                // read it.
                Engine.touches.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(float.Parse(arg), 0) });
                Frame();
                break;
            case "press":
                Press(arg);
                break;
            case "hit":
                // Only the level scenes add a CollisionBase, so in other scenes this finds
                // nothing.
                var boat = Engine.objects.FirstOrDefault(o => o.GetComponent<CollisionBase>() != null);
                if (boat == null)
                {
                    Console.WriteLine("No boat in this scene");
                    return;
                }
                // The other object is made fresh and both named and tagged with the argument, so a
                // check on either the name or the tag matches.
                Engine.Collide(boat, new GameObject(arg) { tag = arg });
                Frame();
                break;
            case "pref":
                // The value is the last word. "Logs Score 5" sets "Logs Score" to 5, while "Logs
                // Score" alone prints the value, which is 0 where it was never set.
                int cut = arg.LastIndexOf(' ');
                if (cut > 0 && int.TryParse(arg.Substring(cut + 1), out int value))
                {
                    PlayerPrefs.SetInt(arg.Substring(0, cut), value);
                }
                else
                {
                    Console.WriteLine(arg + " = " + PlayerPrefs.GetInt(arg));
                }
                break;
            case "show":
                Show(arg);
                break;
            default:
                Console.WriteLine("Unknown command: " + words[0]);
                break;
        }
    }

    static void Frame() => Engine.Frame(1 / 60f);

    static void Press(string name)
    {
        // An unknown name and an object without a Button give the same reply.
        var button = GameObject.Find(name)?.GetComponent<Button>();
        if (button == null)
        {
            Console.WriteLine("No button " + name);
        }
        else if (!button.enabled)
        {
            Console.WriteLine(name + " is disabled");
        }
        else
        {
            // The button is selected before the click, so a handler shared by several buttons can
            // tell which one was pressed. The ten Level buttons all share LevelSelect.
            EventSystem.current.SetSelectedGameObject(button.gameObject);
            button.onClick.Invoke();
            Frame();
        }
    }

    static void Show(string name)
    {
        if (name == "")
        {
            // Repeated names are shown once with a count, for example "Boat0(Clone) x2" for the
            // menu's two boats.
            var names = Engine.objects.GroupBy(o => o.name).Select(g => g.Count() > 1 ? g.Key + " x" + g.Count() : g.Key);
            Console.WriteLine(SceneManager.GetActiveScene().name + ": " + string.Join(", ", names));
            return;
        }
        var found = Engine.objects.FirstOrDefault(o => o.name == name);
        if (found == null)
        {
            Console.WriteLine("No object " + name);
            return;
        }
        var parts = new List<string> { found.activeSelf ? "active" : "inactive", "at " + found.transform.position };
        if (found.GetComponent<Text>() is Text text)
        {
            // The colour is cast to Color32 so it prints as bytes from 0 to 255.
            parts.Add($"text \"{text.text}\" colour {(Color32)text.color}");
        }
        if (found.GetComponent<Button>() is Button button)
        {
            parts.Add("button " + (button.enabled ? "enabled" : "disabled"));
        }
        if (found.GetComponent<Camera>() is Camera camera)
        {
            parts.Add("camera " + (camera.enabled ? "on" : "off"));
        }
        if (found.GetComponent<Image>() is Image image)
        {
            parts.Add("sprite " + (image.sprite ? image.sprite.name : "none"));
        }
        if (found.GetComponent<Animation>() is Animation animation)
        {
            parts.Add("playing [" + string.Join(", ", animation.playing.Keys) + "]");
        }
        Console.WriteLine(name + ": " + string.Join("; ", parts));
    }

    static void Menu()
    {
        // The boat models are templates kept out of the scene, as prefabs are.
        var models = Enumerable.Range(0, 5).Select(i => Prefab(new GameObject("Boat" + i))).ToArray();
        // Each spawner needs public fields Boat0 to Boat4. Where one is missing, GetField gives
        // null and SetValue throws.
        foreach (var spawner in new MonoBehaviour[] { Add<spawnboat1>("spawnboat1"), Add<spawnboat2>("spawnboat2") })
        {
            for (int i = 0; i < 5; i++)
            {
                spawner.GetType().GetField("Boat" + i).SetValue(spawner, models[i]);
            }
        }
        Add<Victory>("Victory");
        var menu = Add<SubMenu>("SubMenu");
        // The sprite is named so that a locked button's image can be told apart.
        menu.sprite = new Sprite { name = "Lock" };
        for (int i = 1; i <= 10; i++)
        {
            Button("Level" + i, menu.LevelSelect);
        }
        Button("Back", menu.Back);
        Button("Shop", menu.Shop);
        Button("Test", menu.Test);
        Button("Test2", menu.Test2);
        Fill(menu, "Next", "Previous");
    }

    static void Level(int n)
    {
        // Boat and Camera are made first, so Fill finds them under the aliased field names instead
        // of making new objects.
        var boat = new GameObject("Boat");
        var player = boat.AddComponent<CollisionBase>();
        boat.AddComponent<MovementFB>();
        boat.AddComponent<Rigidbody>();
        boat.AddComponent<Animation>();
        var cam = new GameObject("Camera");
        cam.AddComponent<Camera>();
        cam.AddComponent<MovementCamera>();
        cam.AddComponent<Animation>();
        Add<Image>("LogCount");
        Add<Text>("IngameCount");
        Add<Button>("PButton");
        // The Animations that CollisionBase reaches get the sinking and finish clips.
        Fill(player, "BoatSink", "CameraFinish");

        var water = new GameObject("water");
        var material = new Material();
        material.SetVector("WaveSpeed", new Vector4(19, 9, -16, -7));
        material.SetFloat("_WaveScale", 0.063f);
        water.AddComponent<Renderer>().sharedMaterial = material;
        water.AddComponent<WaterBase>().sharedMaterial = material;
        water.AddComponent<WaterBasic>();
        water.AddComponent<GerstnerDisplace>();
        Fill(water.AddComponent<SpecularLighting>());

        // Each level's handler, as the summaries at the top of their files say, with the clips it plays.
        switch (n)
        {
            case 1:
                Fill(boat.AddComponent<Collision1>(), "begingamecam", "text", "text13");
                break;
            case 2:
                Fill(boat.AddComponent<Collision2>());
                break;
            case 3:
                Fill(boat.AddComponent<Collision3>(), "bridgefell1", "boatobject4", "boatobject5", "boatobject6", "boatobject7", "boatobject8");
                break;
            case 4:
                Fill(boat.AddComponent<Collision4>(), "SchansAnim");
                break;
            case 6:
                Fill(boat.AddComponent<Collision5>(), "all180");
                break;
            case 7:
                Fill(boat.AddComponent<collision6>(), "Bridgedown", "Bridgeleft", "Boat2", "Boat3");
                break;
            case 8:
                Fill(boat.AddComponent<Collision7>(), "Buoys1", "Buoys2", "boatup", "WaterUp", "cameraup", "buoyobject5", "buoyobject6",
                    "buoyobject9", "boatobject2", "boatobject3", "boatobject5", "buoyobject2(2)", "buoyobject1", "buoyobject5(2)",
                    "buoyobject6(2)", "buoyobject9(2)", "buoyobject10", "buoyobject11");
                break;
            // Level 9 runs two handlers on the one boat, and the second Fill reuses the objects
            // the first one made.
            case 9:
                Fill(boat.AddComponent<collision8>());
                Fill(boat.AddComponent<collision9>());
                break;
            case 10:
                Fill(boat.AddComponent<collision10>(), "bridgefell1", "afteranim", "boatup", "WaterUp", "cameraup", "SchansAnimLevel10");
                break;
        }

        // The log is kept out of the scene, so only its clones, named "Log(Clone)", count as logs.
        // The tag is what "hit Pick Up" matches.
        var log = Prefab(new GameObject("Log") { tag = "Pick Up" });
        log.AddComponent<floating>();
        if (n == 1)
        {
            Add<SpawnLogLevel1>("SpawnLogLevel1").SpawnLog = log;
        }
        else
        {
            Add<spawn>("spawn").SpawnLog = log;
        }
        Add<MovingObject1>("CrossingBoat1");
        Add<MovingObject2>("CrossingBoat2");
    }

    static T Add<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// Once it is out of Engine.objects, the template is hidden from Show and from the "hit"
    /// lookup.
    /// </summary>
    static GameObject Prefab(GameObject template)
    {
        Engine.objects.Remove(template);
        return template;
    }

    static void Button(string name, UnityAction onClick)
    {
        // Each button carries an Image, whose sprite marks a locked level.
        Add<Image>(name).gameObject.AddComponent<Button>().onClick.AddListener(onClick);
    }

    /// <summary>
    /// Sets each empty object field of the script, as the editor would, to the scene's object of
    /// the field's name (or its alias), made where there is none, with the component that the
    /// field's type names; a GameObject field's object gets an Animation. Each Animation it meets
    /// gets the given clips and a default clip named after its object.
    /// </summary>
    static void Fill(MonoBehaviour script, params string[] clips)
    {
        foreach (var field in script.GetType().GetFields())
        {
            // A GameObject field asks for an Animation, so that its object can play clips.
            var type = field.FieldType == typeof(GameObject) ? typeof(Animation) : field.FieldType;
            // Fields already set are kept, and fields of non-component types such as int, string
            // or Sprite are left alone.
            if (field.GetValue(script) != null || !type.IsSubclassOf(typeof(Component)))
            {
                continue;
            }
            // The alias is used only for the lookup. An object made new takes the field's own
            // name.
            var found = GameObject.Find(aliases.GetValueOrDefault(field.Name, field.Name)) ?? new GameObject(field.Name);
            // An existing component is reused, so fields that name one object share it.
            var component = found.GetComponent(type) ?? found.AddComponent(type);
            if (found.GetComponent<Animation>() is Animation animation)
            {
                // Clips already present are kept, and the object's own name is added as a clip
                // too.
                foreach (var clip in clips.Append(found.name).Where(c => animation.GetClip(c) == null))
                {
                    animation.AddClip(new AnimationClip { name = clip, length = 1 }, clip);
                }
                // A default clip that is already set stays. Otherwise the default is the clip
                // named after the object, so "BoatSink" plays "BoatSink".
                animation.clip = animation.clip ?? animation.GetClip(found.name);
            }
            // GameObject fields get the object, and all other fields get the component.
            field.SetValue(script, field.FieldType == typeof(GameObject) ? found : component);
        }
    }
}
