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
}
