// Stand-in for Unity's saved settings, resources, audio, animation and rendering (not the engine):
// nothing is played or drawn; settings are kept in memory for the process.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static bool HasKey(string key)
        {
            return prefs.ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return prefs.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return prefs.TryGetValue(key, out object value) && value is float number ? number : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            prefs[key] = value;
        }

        public static void DeleteAll()
        {
            prefs.Clear();
        }
    }

    public static class Resources
    {
        static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>
        /// The host's prefab at path; it leaves the scene and is never woken, updated or found.
        /// </summary>
        public static void Add(string path, GameObject prefab)
        {
            prefab.LeaveScene();
            prefabs[path] = prefab;
        }

        /// <summary>
        /// A prefab the host added at path, else a file under Resources/ beside the program:
        /// .csv or .txt as a TextAsset, .png as a Texture named after it; else null.
        /// </summary>
        public static Object Load(string path)
        {
            if (prefabs.TryGetValue(path, out GameObject prefab))
            {
                return prefab;
            }
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            foreach (string extension in new[] { ".csv", ".txt" })
            {
                if (File.Exists(file + extension))
                {
                    return new TextAsset(File.ReadAllText(file + extension));
                }
            }
            if (File.Exists(file + ".png"))
            {
                return new Texture { name = Path.GetFileName(file) };
            }
            return null;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = Load(path);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class MeshRenderer : Component
    {
        public Material material = new Material();
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;
        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Animator : Behaviour
    {
        public void SetBool(string name, bool value)
        {
        }

        public void SetTrigger(string name)
        {
        }
    }

    public static class Application
    {
        /// <summary>
        /// At the end of the frame every scene object goes and the host's builder of scene index
        /// runs.
        /// </summary>
        public static void LoadLevel(int index)
        {
            PlayerLoop.pendingScene = index;
        }
    }
}
