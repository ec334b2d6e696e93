// Stand-in for the Unity engine (UnityEngine.dll), which does not run here: a plain replacement with only
// the members that the game's scripts and its start call. The scene and the player loop that runs the
// scripts are in SceneManager.cs beside this file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // A copy of the object with copies of its components, in the running scene, each woken by Awake.
        public static GameObject Instantiate(GameObject original)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = original.transform.position;
            foreach (Component component in original.components)
            {
                Component copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            SceneManager.Send(clone, "Awake");
            return clone;
        }

        public static void Destroy(GameObject gameObject)
        {
            // Removes the object at once; Unity destroys it after the current frame's updates.
            SceneManager.objects.Remove(gameObject);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return SceneManager.Components().OfType<T>().FirstOrDefault();
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return SceneManager.Components().Where(type.IsInstanceOfType).ToArray();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; } = new Transform();
        public bool activeSelf { get; private set; } = true;

        // A new object stands in the running scene.
        public GameObject(string name)
        {
            this.name = name;
            SceneManager.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            // Only sets the flag. In Unity an inactive object also stops its scripts and is not
            // found.
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            SceneManager.Resume(routine);
        }
    }

    public class Transform
    {
        public Vector3 position { get; set; }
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public class Renderer : Component
    {
        /// <summary>
        /// Returns the shared material; in Unity, reading material gives the renderer its own copy.
        /// </summary>
        public Material material { get; set; }
        public Material[] sharedMaterials => new[] { material };
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
    }

    public class Texture : Object
    {
    }

    // Kept in a plain text file in the working directory, a line "key=value" each, so that progress
    // lasts from one start to the next as on a phone.
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Read().TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value.ToString();
            File.WriteAllLines(path, prefs.Select(pref => pref.Key + "=" + pref.Value));
        }

        static Dictionary<string, string> Read()
        {
            Dictionary<string, string> prefs = new Dictionary<string, string>();
            if (File.Exists(path))
                foreach (string[] pair in File.ReadAllLines(path).Select(line => line.Split('=')).Where(pair => pair.Length == 2))
                    prefs[pair[0].Trim()] = pair[1].Trim();
            return prefs;
        }
    }

    public static class Time
    {
        // The fixed step of the player loop.
        public static float deltaTime => 0.02f;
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
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Object
    {
        public string text { get; set; }
    }
}
