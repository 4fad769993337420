// A plain stand-in for the Unity engine, not the engine: only the members the scripts in src/ call,
// and the few the host's part (example/, tests/) needs. No rendering, physics, audio or timing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public bool destroyed;
        public float destroyDelay;

        // Marks the object destroyed and keeps the delay; no timer removes it.
        public static void Destroy(Object obj, float t = 0)
        {
            obj.destroyed = true;
            obj.destroyDelay = t;
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public Transform transform = new Transform();
        public string tag = "Untagged";

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the named method, private ones too, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A method that no component has is skipped silently here, while Unity's
                // SendMessage by default logs an error when nothing receives it.
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { public bool enabled = true; }
    public class MonoBehaviour : Behaviour { }

    /// <summary>
    /// position and localPosition are unrelated fields here, so setting one leaves the other as it
    /// was; in Unity, for an object with no parent, they are the same value.
    /// </summary>
    public class Transform { public Vector3 position, localPosition, localScale; }
    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z);
    public record struct Rect(float x, float y, float width, float height);

    public class Camera : Behaviour
    {
        public static Camera main;
        public float orthographicSize;
    }

    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }
    public class Rigidbody2D : Component { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class GUIText : Behaviour { }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        public bool HitTest(Vector2 screenPosition, Camera camera) =>
            screenPosition.x >= pixelInset.x && screenPosition.x < pixelInset.x + pixelInset.width &&
            screenPosition.y >= pixelInset.y && screenPosition.y < pixelInset.y + pixelInset.height;
    }

    public enum ScaleMode { StretchToFill }

    public static class GUI
    {
        public static Rect lastDrawn;
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) => lastDrawn = position;
    }

    public enum ScreenOrientation { Portrait, Landscape, LandscapeRight }

    public static class Screen
    {
        public static int width, height;
        public static ScreenOrientation orientation;
    }

    public enum TouchPhase { Began, Ended, Canceled }
    public record struct Touch(int fingerId, Vector2 position, TouchPhase phase);

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Application
    {
        public static int loadedLevel;
        public static void LoadLevel(int index) => loadedLevel = index;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values last only for this run, unlike Unity, which keeps PlayerPrefs between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }
}
