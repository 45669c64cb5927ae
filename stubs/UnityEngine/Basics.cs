// Stand-in for the Unity engine's value types and services (not Unity itself): vectors, colours,
// maths, time, input set by the example, PlayerPrefs in a file, Application and Debug.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }

    [Serializable]
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => $"({x:F1}, {y:F1})";
    }

    [Serializable]
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
    }

    /// <summary>Rotation kept as Euler angles; there is no renderer to use more.</summary>
    [Serializable]
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
    }

    [Serializable]
    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color yellow => new Color(1, 0.92156863f, 0.015686275f);
        public static Color cyan => new Color(0, 1, 1);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
        public static Color clear => new Color(0, 0, 0, 0);
        public static bool operator ==(Color x, Color y) => x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
        public static bool operator !=(Color x, Color y) => !(x == y);
        public override bool Equals(object o) => o is Color c && this == c;
        public override int GetHashCode() => (r, g, b, a).GetHashCode();
        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
        public static int RoundToInt(float f) => (int)Math.Round(f, MidpointRounding.ToEven);
        public static int Max(int a, int b) => Math.Max(a, b);
        public static float Clamp01(float f) => f < 0 ? 0 : f > 1 ? 1 : f;
    }

    public static class Random
    {
        static readonly System.Random s_Random = new System.Random();
        /// <summary>
        /// The maximum is never returned here, since NextDouble stays below 1; Unity's float Range
        /// can return it.
        /// </summary>
        public static float Range(float min, float max) => min + (float)s_Random.NextDouble() * (max - min);
        /// <summary>The maximum is excluded, as in the engine.</summary>
        public static int Range(int min, int max) => max <= min ? min : s_Random.Next(min, max);
    }

    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static int frameCount { get; private set; }

        internal static void Advance(float step)
        {
            deltaTime = step;
            time += step;
            frameCount++;
        }

        internal static void Reset() => deltaTime = time = frameCount = 0;
    }

    public static class Debug
    {
        /// <summary>Where Log writes; the standard output unless the example or a test sets another.</summary>
        public static TextWriter Output = Console.Out;
        public static void Log(object message) => Output.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public enum KeyCode
    {
        None, Tab, Return, Escape, KeypadEnter, UpArrow, DownArrow, RightArrow, LeftArrow
    }

    /// <summary>What is pressed in the coming frame, set by the example (or a test) with Press.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
        static readonly HashSet<int> s_Mouse = new HashSet<int>();

        public static string inputString { get; private set; } = "";
        public static bool anyKeyDown => inputString.Length > 0 || s_Keys.Count > 0 || s_Mouse.Count > 0;
        public static bool GetKeyDown(KeyCode key) => s_Keys.Contains(key);
        public static bool GetMouseButtonDown(int button) => s_Mouse.Contains(button);

        public static void Press(string characters = "", KeyCode key = KeyCode.None, int mouseButton = -1)
        {
            inputString += characters;
            if (key != KeyCode.None) s_Keys.Add(key);
            if (mouseButton >= 0) s_Mouse.Add(mouseButton);
        }

        internal static void EndFrame()
        {
            inputString = "";
            s_Keys.Clear();
            s_Mouse.Clear();
        }
    }

    public static class Application
    {
        /// <summary>The setting PERSISTENT_DATA_PATH, else a folder in the user's local data.</summary>
        public static string persistentDataPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "BibleTypingTrainer");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void Quit() => Engine.QuitRequested = true;
        /// <summary>
        /// Only prints the address in this stub; Unity opens it in the default browser.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
    }

    /// <summary>Kept as JSON in PlayerPrefs.json under Application.persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, object> Read() => File.Exists(FilePath)
            ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath))
            : new Dictionary<string, object>();

        /// <summary>
        /// Each SetString, SetInt or DeleteKey rewrites the whole file at once in this stub; Unity
        /// keeps changes in memory until PlayerPrefs.Save is called or the application quits.
        /// </summary>
        static void Write(string key, object value)
        {
            var prefs = Read();
            if (value == null) prefs.Remove(key);
            else prefs[key] = value;
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(prefs));
        }

        public static string GetString(string key, string defaultValue = "") => Read().TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) => Write(key, value);
        public static int GetInt(string key, int defaultValue = 0) => Read().TryGetValue(key, out var v) && v is long l ? (int)l : defaultValue;
        public static void SetInt(string key, int value) => Write(key, value);
        public static void DeleteKey(string key) => Write(key, null);
    }

    public class Canvas : Behaviour
    {
        /// <summary>There is no layout to bring up to date.</summary>
        public static void ForceUpdateCanvases() { }
    }

    public class Animator : Behaviour { }
}
