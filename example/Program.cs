// The example: does the host's part. It registers the scene builders, loads SplashScreen and plays
// frames as the player's typed lines say (one a line, on standard input):
//   wait S | click TAG | back | swipe X1 Y1 X2 Y2 S | show
// After each line it prints what the game logged meanwhile.
using System;
using System.Globalization;
using System.Linq;
using StandIn;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Printing the log right after Start shows what building the first scene logged, before any
    /// input is read. The loop ends at end of input or once Application.Quit has set HasQuit, and
    /// that check comes first, so no further line is read after a quit.
    /// </summary>
    public static void Main()
    {
        Start();
        Flush();
        string line;
        while (!Host.HasQuit && (line = Console.ReadLine()) != null)
        {
            Play(line);
            Flush();
        }
    }

    /// <summary>Registers the scene builders and loads the first scene.</summary>
    public static void Start()
    {
        // Registration has to come first: Load finds the builder by name, and when none is
        // registered it only logs "No scene named SplashScreen" and builds nothing.
        Scenes.Register();
        Host.Load("SplashScreen");
    }

    /// <summary>Plays one typed line.</summary>
    public static void Play(string line)
    {
        // Runs of spaces give no empty words, so "wait   1" still splits into two words. A blank
        // line does nothing and prints nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // A missing argument throws IndexOutOfRangeException, and a word that is not a number
        // throws FormatException in Number. Either one prints "? " followed by the line as typed.
        try
        {
            Play(words);
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            Console.WriteLine("? " + line);
        }
    }

    static void Play(string[] words)
    {
        switch (words[0])
        {
            case "wait":
                // Run plays seconds / 0.02 frames, rounded, and stops early on a quit, so "wait 1"
                // plays 50 frames.
                Host.Run(Number(words[1]));
                break;
            case "click":
                if (!Host.Press(words[1]))
                {
                    Console.WriteLine($"nothing to tap: no active {words[1]}, or its collider is disabled");
                    break;
                }
                // The press and the release are each followed by one frame, so scripts get a frame
                // between OnMouseDown and OnMouseUp and one after.
                Host.Frame();
                Host.Release();
                Host.Frame();
                break;
            case "back":
                // The key is held for exactly one frame, so Input.GetKey reports it in that frame
                // only.
                Host.SetKey(KeyCode.Escape, true);
                Host.Frame();
                Host.SetKey(KeyCode.Escape, false);
                break;
            case "swipe":
                // The touch is Began at the start point for one frame, Moved at the end point for
                // S seconds, then Ended for one frame, and after that there are no touches. "swipe
                // 0 0 300 0 0.1" plays 1 + 5 + 1 frames.
                var end = new Vector2(Number(words[3]), Number(words[4]));
                Host.SetTouches(new Touch(TouchPhase.Began, new Vector2(Number(words[1]), Number(words[2]))));
                Host.Frame();
                Host.SetTouches(new Touch(TouchPhase.Moved, end));
                Host.Run(Number(words[5]));
                Host.SetTouches(new Touch(TouchPhase.Ended, end));
                Host.Frame();
                Host.SetTouches();
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("? " + string.Join(' ', words));
                break;
        }
    }

    /// <summary>
    /// InvariantCulture makes "0.5" parse the same way whatever the machine's locale is.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static void Show()
    {
        Console.WriteLine("scene " + Host.Scene);
        foreach (var gameObject in Host.Objects.Where(o => o.activeInHierarchy))
        {
            var sprite = gameObject.GetComponent<SpriteRenderer>();
            // "-" marks a renderer with no sprite set, and "hidden" marks a disabled renderer.
            var drawn = sprite == null ? "" : $" sprite={sprite.sprite?.name ?? "-"} order={sprite.sortingOrder}{(sprite.enabled ? "" : " hidden")}";
            var text = gameObject.GetComponent<UnityEngine.UI.Text>() is { } label ? " text=" + label.text : "";
            Console.WriteLine($"  {gameObject.tag} {gameObject.transform.position}{drawn}{text}");
        }
        foreach (var (rect, text) in Host.Labels) Console.WriteLine($"  label ({rect.x}, {rect.y}) {text}");
        foreach (var gameObject in Host.Objects.Where(o => o.activeInHierarchy))
            if (gameObject.GetComponent<AudioSource>() is AudioSource sound)
                Console.WriteLine($"  sound {gameObject.tag}: {(sound.isPlaying ? "playing" : "stopped")}{(sound.mute ? ", muted" : "")}");
        Console.WriteLine("  score " + MemoryScript.CurrentScore);
    }

    static void Flush()
    {
        // TakeLog gives each message once, adds "(xN)" for repeats and then clears the log, so
        // each flush prints only what is new.
        foreach (var entry in Host.TakeLog()) Console.WriteLine(entry);
    }
}
