// Stand-in for the game engine's value types and art assets (UnityEngine: Vector2, Vector3, Bounds,
// Rect, Color, Sprite, Font). The engine is not rebuilt: art is a blank placeholder with a name.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Bounds
    {
        internal const float Touch = 0.001f;
        public Vector3 center;
        public Vector3 size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        /// <summary>Boxes that overlap or touch (to a thousandth of a unit) intersect.</summary>
        public bool Intersects(Bounds other) =>
            Math.Abs(center.x - other.center.x) <= (size.x + other.size.x) / 2 + Touch &&
            Math.Abs(center.y - other.center.y) <= (size.y + other.size.y) / 2 + Touch &&
            Math.Abs(center.z - other.center.z) <= (size.z + other.size.z) / 2 + Touch;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1, 1);
    }

    /// <summary>A blank placeholder: only its name tells which art the scripts picked.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) => this.name = name;
    }

    public class Font : Object { }
}
