// The host's part: the engine would load the game's scene files, which are not written here. For
// each scene that the scripts load, a builder makes the objects that the scripts look up by tag,
// with their components, inspector values, geometry and blank named sprites (../shared/scenes.md).
using System;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>The column x values that ButtonScript compares; they truncate to -4, -2, 0, 2, 4.</summary>
    public static readonly float[] Pos = { -4.303f, -2.16f, 0, 2.16f, 4.31f };

    /// <summary>
    /// Host.Load drops every object not kept by DontDestroyOnLoad, then calls the builder
    /// registered under that name. Registering a name a second time replaces its builder.
    /// </summary>
    public static void Register()
    {
        Host.Register("SplashScreen", SplashScreen);
        Host.Register("LoadingScreen", LoadingScreen);
        Host.Register("MenuScene", MenuScene);
        Host.Register("Info", Info);
        Host.Register("PlayScene", PlayScene);
        Host.Register("GameOver", GameOver);
    }

    static void SplashScreen()
    {
        // The AudioSource is added before BGMusic, so any Awake or OnEnable in BGMusic can already
        // find it, because AddComponent runs those on an active object.
        Add<MemoryScript>(Make("Memory", 0, 0));
        var music = Make("BGMusic", 0, 0);
        music.AddComponent<AudioSource>();
        Add<BGMusic>(music);
        Add<SplashScreen>(Make("Splash", 0, 0));
    }

    static void LoadingScreen()
    {
        // Ten cubes sit at x = -4.5, -3.5 and so on up to 4.5, with their renderers disabled so
        // they start hidden. The array is set on g only after g's Awake and OnEnable have run, and
        // its Start, on the first frame, sees the array.
        var progress = new GameObject[10];
        for (var i = 0; i < progress.Length; i++)
        {
            progress[i] = Make("ProgressCube", -4.5f + i, 0, typeof(SpriteRenderer));
            progress[i].GetComponent<SpriteRenderer>().enabled = false;
        }
        Add<g>(Make("Loading", 0, 0)).ProgressCubes = progress;
    }

    static void MenuScene()
    {
        Add<MenuMain>(Make("BG", 0, 0));
        Make("Title", 0, 8, typeof(SpriteRenderer));
        Make("CartButton", 4, -9, typeof(SpriteRenderer));
        string[] buttons = { "EasyButton", "MediumButton", "HardButton", "2DModeButton", "3DModeButton", "ColourOrange", "ColourBlue", "ColourGreen", "ColourPink", "ColourYellow", "InfoButton", "AudioButton" };
        // The buttons go five per row: column i % 5 gives x = -4, -2, 0, 2, 4 and row i / 5 gives
        // y = 3, 0, -3. AudioButton, with i = 11, lands at (-2, -3).
        for (var i = 0; i < buttons.Length; i++)
            Add<MenuButtons>(Make(buttons[i], -4 + 2 * (i % 5), 3 - 3 * (i / 5), typeof(SpriteRenderer), typeof(BoxCollider2D)));
        Make("Quit", 0, 0, typeof(SpriteRenderer));
        Add<Quiting>(Make("Yes", -2, -1, typeof(SpriteRenderer), typeof(BoxCollider2D)));
        Add<Quiting>(Make("No", 2, -1, typeof(SpriteRenderer), typeof(BoxCollider2D)));
        for (var i = 0; i < 2; i++)
        {
            // Two cubes are placed at x = -3 and x = 3, with SpeedFactor 2 and 3.
            var falling = Add<FallingCube>(Make("FallingCube", -3 + 6 * i, 9, typeof(SpriteRenderer)));
            falling.SpeedFactor = 2 + i;
        }
        Add<DashLineAnimate>(Make("DashLineAnimate", 0, 0)).DashLine = Make("DashLine", -2.9f, -6, typeof(SpriteRenderer));
    }

    static void Info()
    {
        Add<Info>(Make("Info", 0, 0));
        Add<Swipe>(Make("Swipe", 0, 0)).MovingObject = Make("Carousel", 0, 0, typeof(SpriteRenderer));
    }

    static void PlayScene()
    {
        var source = Add<sourceScript>(Make("Source", 0, 0));
        // Each script gets its own copy, so changing its array changes neither Pos nor the other
        // script's array.
        source.Pos = (float[])Pos.Clone();
        source.ColoumnLastPos = new[] { -10, -10, -10, -10, -10 };

        var cube = Make("Cube", 0, 0, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Rigidbody2D));
        // The cube is the pool's prefab. While inactive it gets no frames and no tag lookup finds
        // it, and Instantiate copies it as inactive without sending Awake.
        cube.SetActive(false);
        cube.GetComponent<BoxCollider2D>().size = new Vector2(1.78514f, 2.14f);
        var cubeScript = Add<CubeScript>(cube);
        cubeScript.Pos = (float[])Pos.Clone();
        cubeScript.WidthIntArray = new[] { -4, -2, 0, 2, 4 };
        cubeScript.ColoumnCount = true;
        Add<ButtonScript>(cube).Button = false;
        var powerUp = Make("PowerUp", 0, 0);
        powerUp.SetActive(false);

        var background = Make("BG", 0, 0);
        var management = Add<CubeManagment>(background);
        management.canEliminated = new int[9];
        management.LowerShadeArray = new GameObject[5];
        for (var i = 0; i < 5; i++)
        {
            // There is one LowerShade per column at y = -12. It is made inactive before its
            // CubeScript is added, so AddComponent sends that script no Awake or OnEnable.
            management.LowerShadeArray[i] = Make("LowerShade", Pos[i], -12);
            management.LowerShadeArray[i].SetActive(false);
            Add<CubeScript>(management.LowerShadeArray[i]).Value = 5;
        }
        var pool = Add<ObjectPool>(background);
        pool.CubePrefab = cube;
        pool.PowerupPrefab = powerUp;
        background.AddComponent<AudioSource>();
        source.Nextblock = Make("NextBlock", 0, 11.5f, typeof(SpriteRenderer));
        source.MoveButtons = new GameObject[5];
        for (var i = 0; i < 5; i++)
        {
            // MoveButton1 to MoveButton5 sit under the five columns at y = -11.8, each with a
            // collider so that Host.Press can tap it.
            source.MoveButtons[i] = Make("MoveButton" + (i + 1), Pos[i], -11.8f, typeof(SpriteRenderer), typeof(BoxCollider2D));
            Add<ButtonScript>(source.MoveButtons[i]).Button = true;
        }

        Add<PauseButton>(Make("PauseButton", 6, 11.5f, typeof(SpriteRenderer), typeof(BoxCollider2D)));
        // Its collider starts disabled, so "click ResumeBack" is refused until a script enables
        // that collider.
        Add<PauseButton>(Make("ResumeBack", 0, 0, typeof(SpriteRenderer), typeof(BoxCollider2D))).GetComponent<Collider2D>().enabled = false;
        Make("TransBG", 0, 0, typeof(SpriteRenderer));
        // The floor has a collider but no Rigidbody2D, so it only makes contact with objects that
        // have one.
        var floor = Make("BaseProtection", 0, -10.09f, typeof(BoxCollider2D));
        floor.GetComponent<BoxCollider2D>().size = new Vector2(11, 1.1f);
        Add<BaseScript>(floor);
        // The trigger strips are 11 wide and 0.5 tall, at y = 9.9 and -8.47. Because they are
        // triggers, contacts with them send OnTriggerEnter2D and OnTriggerStay2D rather than
        // setting a body to rest.
        Add<GOTrigger>(Trigger(9.9f));
        Add<InitializationScript>(Trigger(-8.47f));
        Add<DisplayGui>(Make("DisplayGui", 0, 0));
        Add<SwipeSpeed>(Make("SwipeSpeed", 0, 0));
    }

    static void GameOver()
    {
        var main = Add<GOMain>(Make("GOMain", 0, 0));
        // The Text components sit on their own objects at x = 2, beside the CurrentScore and
        // BestScore sprites, which are at x = -2 on the same rows.
        main.CurrentScore = Make("CurrentScoreText", 2, 2).AddComponent<Text>();
        main.BestScore = Make("BestScoreText", 2, 0).AddComponent<Text>();
        Make("GO", 0, 6, typeof(SpriteRenderer));
        Make("CurrentScore", -2, 2, typeof(SpriteRenderer));
        Make("BestScore", -2, 0, typeof(SpriteRenderer));
        Make("TransBG", 0, 0, typeof(SpriteRenderer));
        Add<GOButtons>(Make("TryagainButton", 0, -3, typeof(SpriteRenderer), typeof(BoxCollider2D)));
        string[] shares = { "WhatsappButton", "MailButton", "SmsButton", "RateButton" };
        for (var i = 0; i < shares.Length; i++)
            Add<ShareScript>(Make(shares[i], -4 + 2 * i, -6, typeof(SpriteRenderer), typeof(BoxCollider2D)));
        Add<FBShare>(Make("FBButton", 4, -6, typeof(SpriteRenderer), typeof(BoxCollider2D)));
    }

    /// <summary>An object named and tagged `tag` at (x, y) with the given components.</summary>
    static GameObject Make(string tag, float x, float y, params Type[] components)
    {
        // Name and tag are the same, and the tag is what Press and FindGameObjectWithTag match.
        // The constructor registers the object with Host, so it appears in Host.Objects in
        // creation order, and components are added in the order given.
        var gameObject = new GameObject(tag) { tag = tag };
        gameObject.transform.position = new Vector3(x, y, 0);
        foreach (var type in components) gameObject.AddComponent(type);
        return gameObject;
    }

    static GameObject Trigger(float y)
    {
        var trigger = Make("Trigger", 0, y, typeof(BoxCollider2D));
        var box = trigger.GetComponent<BoxCollider2D>();
        box.size = new Vector2(11, 0.5f);
        box.isTrigger = true;
        return trigger;
    }

    /// <summary>
    /// Adds a script with the inspector's defaults: blank sprites named after the field (arrays 5
    /// long, "Field i"), empty lists and strings.
    /// </summary>
    static T Add<T>(GameObject gameObject) where T : MonoBehaviour
    {
        // On an active object, AddComponent sends Awake and OnEnable before the fields below are
        // filled, so those callbacks see the type's own defaults. Start, on the next frame, sees
        // these fields and anything the builder sets after Add returns.
        var script = gameObject.AddComponent<T>();
        // Only public instance fields are filled. Sprite and Sprite[] fields are always replaced:
        // a Sprite[] field named Faces would get five sprites, "Faces 0" to "Faces 4". String and
        // generic-type fields are set only while still null, so an initialiser in the script is
        // kept.
        foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.FieldType == typeof(Sprite)) field.SetValue(script, new Sprite(field.Name));
            else if (field.FieldType == typeof(Sprite[]))
            {
                var sprites = new Sprite[5];
                for (var i = 0; i < sprites.Length; i++) sprites[i] = new Sprite(field.Name + " " + i);
                field.SetValue(script, sprites);
            }
            else if (field.FieldType == typeof(string) && field.GetValue(script) == null) field.SetValue(script, "");
            else if (field.FieldType.IsGenericType && field.GetValue(script) == null) field.SetValue(script, Activator.CreateInstance(field.FieldType));
        }
        return script;
    }
}
