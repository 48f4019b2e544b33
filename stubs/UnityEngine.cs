// Stand-in for the parts of the Unity engine (UnityEngine) that src/inappurchase.cs calls. The
// engine is not rebuilt: objects only hold their state, sound plays nothing, and a scene load is
// recorded, not carried out. example/Program.cs does the rest of the engine's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Canvas : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class AudioClip
    {
    }

    /// <summary>
    /// There is no sound device here: it keeps its settings and plays nothing.
    /// </summary>
    public class AudioSource : Component
    {
        public float volume { get; set; } = 1f;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }

        public void Play()
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }

    /// <summary>
    /// Keeps its values between runs, as the engine does, in PlayerPrefs.txt in the working folder:
    /// one key=value a line. A missing key or file reads 0.
    /// </summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";

        private static Dictionary<string, int> Read()
        {
            var values = new Dictionary<string, int>();
            if (File.Exists(FileName))
                foreach (string line in File.ReadAllLines(FileName))
                {
                    string[] pair = line.Split('=', 2);
                    values[pair[0]] = int.Parse(pair[1]);
                }
            return values;
        }

        public static int GetInt(string key)
        {
            Read().TryGetValue(key, out int value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> values = Read();
            values[key] = value;
            File.WriteAllLines(FileName, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Input
    {
        /// <summary>
        /// The key that the start holds down for the current frame, or null.
        /// </summary>
        public static string heldKey { get; set; }

        public static bool GetKey(string name)
        {
            return name == heldKey;
        }
    }

    public static class Application
    {
        /// <summary>
        /// The scene last asked for, for the start to read; null while the shop's scene stays.
        /// </summary>
        public static string loadedLevelName { get; set; }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Console.WriteLine("Loading scene " + name);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }
}

// Only named by a using in src/inappurchase.cs.
namespace UnityEngine.SceneManagement
{
}
