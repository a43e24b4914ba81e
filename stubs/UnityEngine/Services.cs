// A plain stand-in of the Unity engine: its services, kept in memory and on the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;

        public static int height { get; set; } = 1080;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Host.down.Contains(key);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The upper bound is excluded; an empty range gives min, as in Unity.
        public static int Range(int min, int max)
        {
            return max > min ? random.Next(min, max) : min;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    // Nothing is drawn here: the labels of the last frame are kept in Host.Labels.
    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style)
        {
            Host.Labels.Add(text);
        }
    }

    public static class Resources
    {
        // An AudioClip, named after the file, for each file under Assets/Resources/<path> of the
        // first folder upward from the current one that has it.
        public static Object[] LoadAll(string path)
        {
            for (DirectoryInfo dir = new DirectoryInfo(Directory.GetCurrentDirectory()); dir != null; dir = dir.Parent)
            {
                string folder = Path.Combine(dir.FullName, "Assets", "Resources", path);
                if (Directory.Exists(folder))
                {
                    return Directory.GetFiles(folder).OrderBy(f => f)
                        .Select(f => (Object)new AudioClip { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
                }
            }
            return new Object[0];
        }
    }

    public static class ScreenCapture
    {
        // No renderer here: an empty placeholder file stands at the path.
        public static void CaptureScreenshot(string filename, int superSize)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filename)));
            File.WriteAllBytes(filename, new byte[0]);
            Debug.Log(filename + " " + Screen.width * superSize + "x" + Screen.height * superSize);
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            SceneManagement.SceneManager.LoadScene(name);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    // Only records the scene asked for; loading one is the host's part.
    public static class SceneManager
    {
        internal static string loaded = string.Empty;

        public static void LoadScene(string sceneName)
        {
            loaded = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = loaded };
        }
    }
}
