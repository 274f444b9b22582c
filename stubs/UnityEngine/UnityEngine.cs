// A stand-in for the Unity engine, not the engine: Unity can't run here and no registry serves it.
// It holds only the types and members that the scripts in src/ call, plus the few that the example
// needs to play a scene (attach a script, let a frame's time pass, deliver a click or a touch, see
// what OnGUI drew, know that Quit was asked). Its state is static, as Unity's is.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

    public class Object {
        public string name;

        // Copies the original's name and active state into a new object of the scene.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            var clone = new GameObject(original.name + "(Clone)") { active = original.active };
            clone.transform.position = position;
            GameObject.scene.Add(clone);
            return clone;
        }
    }

    public class GameObject : Object {
        // The objects of the loaded scene, which the host runs each frame.
        public static readonly List<GameObject> scene = new List<GameObject>();
        public bool active = true;
        public Transform transform = new Transform();
        readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name) {
            this.name = name;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the named method, public or private, on every script of this object that has it.
        public void SendMessage(string methodName) {
            foreach (var component in components) {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    public class MonoBehaviour : Object {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Transform {
        public Vector3 position;

        public void Translate(float x, float y, float z) {
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }
    }

    public struct Vector2 {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3 {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion {
        public static Quaternion identity => new Quaternion();
    }

    public struct Rect {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public Vector2 center => new Vector2(x + width / 2, y + height / 2);
        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public struct Color {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color blue => new Color(0, 0, 1, 1);
        public static Color operator /(Color c, float d) => new Color(c.r / d, c.g / d, c.b / d, c.a / d);
    }

    public static class Time {
        public static float timeScale = 1f;
        // The length of this frame in real time, set by the host.
        public static float unscaledDeltaTime;
        public static float deltaTime => unscaledDeltaTime * timeScale;
    }

    public static class Random {
        static readonly System.Random generator = new System.Random();

        public static int Range(int min, int max) => generator.Next(min, max);
    }

    // Keeps the values in memory; Save writes them to a file beside the program, read back at the next start.
    public static class PlayerPrefs {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static readonly Dictionary<string, int> values = File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void Save() => File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
    }

    public static class Screen {
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Application {
        // Set by Quit, for the host to end on.
        public static bool quitRequested;

        public static void Quit() => quitRequested = true;
    }

    public struct Touch {
        public Vector2 position;
    }

    public static class Input {
        // This frame's touches, set by the host.
        public static Touch[] touches = new Touch[0];
    }

    public class GUITexture : Object {
        public Rect pixelInset;

        public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
    }

    public static class GUI {
        public static GUISkin skin = new GUISkin();
        public static Color backgroundColor;
        // The click of this frame, set by the host; the first button that holds it takes it.
        public static Vector2? click;
        // What the last OnGUI call drew, cleared by the host before each call.
        public static readonly List<string> labels = new List<string>();
        public static readonly List<(string name, Rect rect)> buttons = new List<(string, Rect)>();

        public static bool Button(Rect position, Texture2D image) {
            buttons.Add((image.name, position));
            if (click == null || !position.Contains(click.Value)) return false;
            click = null;
            return true;
        }

        public static void Label(Rect position, string text, GUIStyle style) => labels.Add(text);
    }

    public class GUISkin {
        public GUIStyle label = new GUIStyle(), box = new GUIStyle(), button = new GUIStyle();
    }

    public class GUIStyle {
        public Font font;
        public int fontSize;
    }

    public class Texture2D : Object { }
    public class Font : Object { }
    public class AudioClip : Object { }
}
