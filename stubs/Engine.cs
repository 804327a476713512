// Stand-in for the game engine's components and services (UnityEngine: Renderer, SpriteRenderer,
// Collider2D, BoxCollider2D, Rigidbody2D, Collision2D, AudioSource, GUI, GUIStyle, Screen, Time,
// WaitForSeconds, Random, Input, Touch, Application, PlayerPrefs; UnityEngine.UI.Text). No renderer,
// sound, device or store is rebuilt: what the scripts set is kept for the host to show.
using System.Collections.Generic;
using System.IO;
using StandIn;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;

        /// <summary>A box at the object's position, the size of its BoxCollider2D scaled by localScale.</summary>
        public Bounds bounds => Host.Box(gameObject, GetComponent<BoxCollider2D>());
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;

        /// <summary>No physics runs beyond the contacts, so there is nothing to put to sleep.</summary>
        public void Sleep() { }
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject => collider.gameObject;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public Font font;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        /// <summary>Kept for this frame, so the host can show what was drawn.</summary>
        public static void Label(Rect position, string text, GUIStyle style) => Host.Labels.Add((position, text));
    }

    public static class Screen
    {
        public static int width => 720;
        public static int height => 1280;
    }

    public static class Time
    {
        internal const float Step = 0.02f;
        public static float timeScale = 1;
        public static float deltaTime => Step * timeScale;
        public static float fixedDeltaTime => Step;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) => generator = new System.Random(seed);

        /// <summary>min inclusive, max exclusive; where min &gt; max the value lies in (max, min].</summary>
        public static int Range(int min, int max)
        {
            if (min == max) return min;
            return min < max ? generator.Next(min, max) : generator.Next(max + 1, min + 1);
        }
    }

    public enum KeyCode { Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;

        public Touch(TouchPhase phase, Vector2 position)
        {
            this.phase = phase;
            this.position = position;
        }
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Host.Keys.Contains(key);
        public static Touch[] touches => Host.Touches.ToArray();
    }

    public static class Application
    {
        /// <summary>The load happens at the end of the frame.</summary>
        public static void LoadLevel(string name) => Host.PendingScene = name;

        public static void Quit()
        {
            Host.HasQuit = true;
            Host.Log("Application.Quit");
        }

        public static void OpenURL(string url)
        {
            Host.OpenedUrls.Add(url);
            Host.Log("OpenURL " + url);
        }
    }

    /// <summary>Values are kept in a small text file (key, tab, value), so they survive a restart.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values()
        {
            if (values != null) return values;
            values = new Dictionary<string, int>();
            if (File.Exists(Host.PrefsPath))
                foreach (var line in File.ReadAllLines(Host.PrefsPath))
                {
                    var parts = line.Split('\t');
                    if (parts.Length == 2 && int.TryParse(parts[1], out var value)) values[parts[0]] = value;
                }
            return values;
        }

        internal static void Forget() => values = null;

        public static int GetInt(string key) => Values().TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => Values()[key] = value;

        public static void Save()
        {
            var lines = new List<string>();
            foreach (var pair in Values()) lines.Add(pair.Key + "\t" + pair.Value);
            File.WriteAllLines(Host.PrefsPath, lines);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
