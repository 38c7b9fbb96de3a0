// Plain stand-in for the Unity engine (UnityEngine): only the members that src/ calls, and GameObject's
// host part (creating components and sending them Awake, OnEnable and messages as Unity does).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        /// <summary>
        /// Does nothing here, where in Unity it keeps the object from being destroyed when a new
        /// scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        /// <summary>
        /// Sets a flag at once, where Unity delays the destruction until after the current frame's
        /// update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            Send(component, "Awake", null);
            if (!this.destroyed)
            {
                Send(component, "OnEnable", null);
            }
            return component;
        }

        /// <summary>
        /// Calls the method on each component that has it and silently skips the rest, where
        /// Unity's default options log an error when no component has the method.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in this.components)
            {
                Send(component, methodName, new[] { value });
            }
        }

        private static void Send(Component component, string methodName, object[] args)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(component, args);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
    }

    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.json";

        private static readonly Dictionary<string, object> values = Load();

        private class Saved
        {
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
        }

        public static void SetString(string key, string value) { values[key] = value; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }

        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }

        public static void Save()
        {
            Saved saved = new Saved();
            foreach (KeyValuePair<string, object> pair in values)
            {
                if (pair.Value is string) saved.Strings[pair.Key] = (string)pair.Value;
                else if (pair.Value is int) saved.Ints[pair.Key] = (int)pair.Value;
                else saved.Floats[pair.Key] = (float)pair.Value;
            }
            // Writes to a JSON file in the working directory, and only when Save is called, where
            // Unity keeps prefs in a platform store.
            File.WriteAllText(FileName, JsonSerializer.Serialize(saved));
        }

        private static T Get<T>(string key, T defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        private static Dictionary<string, object> Load()
        {
            Dictionary<string, object> loaded = new Dictionary<string, object>();
            if (File.Exists(FileName))
            {
                Saved saved = JsonSerializer.Deserialize<Saved>(File.ReadAllText(FileName));
                foreach (KeyValuePair<string, string> pair in saved.Strings) loaded[pair.Key] = pair.Value;
                foreach (KeyValuePair<string, int> pair in saved.Ints) loaded[pair.Key] = pair.Value;
                foreach (KeyValuePair<string, float> pair in saved.Floats) loaded[pair.Key] = pair.Value;
            }
            return loaded;
        }
    }

    /// <summary>
    /// The game's Android side is a host that is not here: a call to it is printed.
    /// </summary>
    public class AndroidJavaClass
    {
        private readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Console.WriteLine("Android: " + this.className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
    }
}
