// A plain stand-in for Unity's UnityEngine namespace, the host that loads src/: only the types
// and members that src/ calls, so that the project builds and runs without Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; } = "";

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public class MonoBehaviour : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public static Texture2D blackTexture
        {
            get { return new Texture2D { name = "black" }; }
        }
    }

    public class Material : Object
    {
        private readonly HashSet<string> keywords = new HashSet<string>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public string[] shaderKeywords
        {
            get { return keywords.ToArray(); }
        }

        public void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }

        internal void Set(string name, object value) { values[name] = value; }

        public void SetFloat(string name, float value) { Set(name, value); }
        public void SetColor(string name, Color value) { Set(name, value); }
        public void SetVector(string name, Vector4 value) { Set(name, value); }
        public void SetTexture(string name, Texture value) { Set(name, value); }

        public float GetFloat(string name) { return Get<float>(name); }
        public Color GetColor(string name) { return Get<Color>(name); }
        public Vector4 GetVector(string name) { return Get<Vector4>(name); }
        public Texture GetTexture(string name) { return Get<Texture>(name); }

        private T Get<T>(string name)
        {
            return values.TryGetValue(name, out object value) ? (T)value : default(T);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        /// <summary>
        /// This stub prints floats in full, unlike Unity, which rounds colour and vector components
        /// to a fixed number of decimals.
        /// </summary>
        public override string ToString() { return $"RGBA({r}, {g}, {b}, {a})"; }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public override string ToString() { return $"({x}, {y})"; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public override string ToString() { return $"({x}, {y}, {z})"; }
    }

    public struct Vector4
    {
        public float x, y, z, w;

        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public override string ToString() { return $"({x}, {y}, {z}, {w})"; }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }

        // Moving the low edge keeps the high edge where it is.
        public float xMin { get { return x; } set { width += x - value; x = value; } }
        public float yMin { get { return y; } set { height += y - value; y = value; } }
        public float yMax { get { return y + height; } set { height = value - y; } }

        /// <summary>
        /// This stub writes w: and h:, unlike Unity, which writes width: and height:.
        /// </summary>
        public override string ToString() { return $"(x:{x}, y:{y}, w:{width}, h:{height})"; }
    }

    public class RectOffset
    {
        public int left, right, top, bottom;

        public RectOffset(int left, int right, int top, int bottom)
        {
            this.left = left; this.right = right; this.top = top; this.bottom = bottom;
        }
    }

    public enum TextAnchor { UpperLeft, UpperRight }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public string name;
        public RectOffset border, padding, overflow;
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();

        public GUIStyle(string name) { this.name = name; }
    }

    public class GUIContent
    {
        public string text;

        public GUIContent(string text) { this.text = text; }
    }

    /// <summary>
    /// Not abstract in this stub, unlike Unity's PropertyAttribute, which is abstract.
    /// </summary>
    public class PropertyAttribute : Attribute
    {
    }

    public static class Mathf
    {
        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
    }

    public static class Application
    {
        /// <summary>
        /// This stub only prints the URL, unlike Unity, which opens it.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL " + url); }
    }
}
