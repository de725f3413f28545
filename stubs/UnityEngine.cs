// Plain stand-in for the Unity engine's API: only the members that src/ and the host call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>() => (T)(object)gameObject.components.Find(c => c is T);
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        internal List<Component> components = new();
        public bool activeSelf { get; private set; } = true;
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method on every component even when the object is inactive, whereas Unity
        /// sends no messages to inactive objects.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var c in components)
                c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public struct LayerMask
    {
        public int value;
    }

    public class Collider2D : Component
    {
        public int touchingLayers;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Reads the touchingLayers field the host sets, instead of real contacts as in Unity.
        /// </summary>
        public static bool IsTouchingLayers(Collider2D collider, LayerMask mask) => (collider.touchingLayers & mask.value) != 0;
    }

    public static class Input
    {
        public static bool mouseButtonDown;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseButtonDown;
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// A fixed 1/60 second per frame scaled by timeScale, unlike Unity's measured frame time.
        /// </summary>
        public static float deltaTime => timeScale / 60f;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, float> floats = new();
        public static float GetFloat(string key, float defaultValue = 0f) => floats.GetValueOrDefault(key, defaultValue);
        public static void SetFloat(string key, float value) => floats[key] = value;
    }

    public static class Mathf
    {
        public static float Round(float f) => System.MathF.Round(f);
    }

    public static class Application
    {
        public static string requestedLevel;
        public static bool quitRequested;
        public static void LoadLevel(string name) => requestedLevel = name;
        public static void Quit() => quitRequested = true;
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}
