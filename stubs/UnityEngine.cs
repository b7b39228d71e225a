// A plain stand-in for the Unity engine: no drawing, sound output or physics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name);
            copy.transform.position = position;
            foreach (Component component in original.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            SceneManager.objects.Add(copy);
            return copy;
        }

        /// <summary>
        /// The object leaves the scene list at once, unlike Unity, which destroys it only after the
        /// current frame's updates.
        /// </summary>
        public static void Destroy(GameObject obj) => SceneManager.objects.Remove(obj);

        public static T FindAnyObjectByType<T>() where T : Object => SceneManager.Components<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake;

        internal void Call(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public class GameObject : Object
    {
        public Transform transform = new();
        public bool activeSelf = true;
        internal List<Component> components = new();

        public GameObject(string name) => this.name = name;

        public static GameObject Find(string name) => SceneManager.objects.Find(o => o.activeSelf && o.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// A name with no receiving method is silently ignored, unlike Unity's default, which logs
        /// an error when nothing receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value) => components.OfType<MonoBehaviour>().ToList().ForEach(s => s.Call(methodName, value));
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public struct Vector3
    {
        public float x, y;

        public static Vector3 left => new Vector3 { x = -1 };
        public static Vector3 up => new Vector3 { y = 1 };
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3 { x = a.x + b.x, y = a.y + b.y };
        public static Vector3 operator *(Vector3 a, float d) => new Vector3 { x = a.x * d, y = a.y * d };
    }

    public struct Quaternion
    {
    }

    public class Rigidbody2D : Component
    {
        public float linearVelocityY;
    }

    public class Collider2D : Behaviour
    {
    }

    public class CapsuleCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume;
        public AudioClip clip;
        public bool isPlaying;

        /// <summary>
        /// isPlaying is never cleared again, unlike Unity, where it turns false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public enum KeyCode
    {
        None,
        Space
    }

    public static class Input
    {
        internal static KeyCode down;

        public static bool GetKeyDown(KeyCode key) => key == down;
    }

    public static class Time
    {
        public static float deltaTime;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1;
    }

    public static class Random
    {
        static System.Random random = new();

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Application
    {
        public static bool isPlaying = true;

        public static void Quit() => isPlaying = false;
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class HideInInspector : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        // By build index: each scene's name and its builder.
        public static (string name, Func<GameObject[]> build)[] scenes;
        public static List<GameObject> objects;
        static int active;

        public static void LoadScene(string name) => LoadSceneAsync(Array.FindIndex(scenes, scene => scene.name == name));

        /// <summary>
        /// The new scene is built and made active at once, unlike Unity, whose asynchronous load
        /// finishes over later frames.
        /// </summary>
        public static void LoadSceneAsync(int buildIndex)
        {
            active = buildIndex;
            objects = scenes[buildIndex].build().ToList();
        }

        public static Scene GetActiveScene() => new Scene { name = scenes[active].name };

        internal static IEnumerable<T> Components<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>();

        // Runs one frame, with the key pressed in it.
        public static void Frame(KeyCode key)
        {
            Input.down = key;
            Time.deltaTime = 0.02f * Time.timeScale;
            List<MonoBehaviour> scripts = Components<MonoBehaviour>().Where(s => s.enabled).ToList();
            List<MonoBehaviour> fresh = scripts.Where(s => !s.awake).ToList();
            fresh.ForEach(s => s.awake = true);
            // Unlike Unity, a fresh script gets Awake, Start, FixedUpdate and Update all in its
            // first frame, and FixedUpdate runs at most once per frame.
            foreach ((string method, List<MonoBehaviour> group) in new[] { ("Awake", fresh), ("Start", fresh), ("FixedUpdate", Time.timeScale > 0 ? scripts : new()), ("Update", scripts) })
            {
                foreach (MonoBehaviour script in group)
                {
                    script.Call(method);
                }
            }
        }
    }
}
