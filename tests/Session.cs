using System;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;

/// <summary>Starts the program afresh as the example does, and plays typed lines through it.</summary>
static class Session
{
    /// <summary>A new start: no objects, the scripts' statics at their defaults, new PlayerPrefs unless kept.</summary>
    public static void Start(bool keepPrefs = false, int seed = 7)
    {
        Host.Reset();
        foreach (var type in typeof(MemoryScript).Assembly.GetTypes())
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        if (!keepPrefs) Host.PrefsPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        UnityEngine.Random.InitState(seed);
        Program.Start();
    }

    public static void Play(params string[] lines)
    {
        foreach (var line in lines) Program.Play(line);
    }

    public static GameObject Find(string tag) => GameObject.FindGameObjectWithTag(tag);

    public static string Sprite(string tag) => Find(tag).GetComponent<SpriteRenderer>().sprite?.name;

    public static T Script<T>() where T : Component =>
        Host.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).First(c => c != null);

    public static MemoryScript Memory => Script<MemoryScript>();

    /// <summary>From a new start into PlayScene by a menu button; the first cube is falling.</summary>
    public static sourceScript PlayScene(string button = "EasyButton")
    {
        Start();
        Play("wait 3", "click " + button, "wait 0.1");
        return Script<sourceScript>();
    }

    /// <summary>Plays until the falling cube lands and the next one is released (or the scene ends).</summary>
    public static CubeScript Land()
    {
        var source = Script<sourceScript>();
        var released = source.cubeNo;
        for (var frame = 0; source.cubeNo == released && Host.Scene == "PlayScene" && frame < 2000; frame++) Host.Frame();
        return Host.Scene == "PlayScene" ? Find("Cube").GetComponent<CubeScript>() : null;
    }

    /// <summary>Sets the next cube's shade and column on sourceScript, as the inspector would, then lands the falling one.</summary>
    public static CubeScript Next(int shade, int column)
    {
        var source = Script<sourceScript>();
        source.ShadeRandomGenerated = shade;
        source.PosRandomGenerated = column;
        return Land();
    }

    public static int Column(Component cube) => Array.IndexOf(Scenes.Pos, cube.transform.position.x);

    /// <summary>
    /// Ends the game: `extra` cubes land beside, then the first cube's column is stacked to the top
    /// (shades 3 and 4, which neither merge with each other nor with the first cube).
    /// </summary>
    public static void EndGame(int extra = 0)
    {
        var column = Column(Find("Cube").transform);
        for (var i = 0; i < extra; i++) Next(3, (column + 1) % 5);
        for (var shade = 0; shade < 9 && Host.Scene == "PlayScene"; shade++) Next(3 + shade % 2, column);
        Play("wait 6");
    }
}
