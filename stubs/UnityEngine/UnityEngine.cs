// A plain stand-in for the Unity engine, which does not run here: only what the game and its start call.
// No rendering; a body is pushed by forces and touches what comes within a unit of it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    }

    public enum KeyCode { Escape }

    public class Object
    {
        public static T FindObjectOfType<T>() where T : Object => Engine.scene<T>().FirstOrDefault();

        /// <summary>
        /// In this stub the copy keeps only the tag and the components, and it starts active at the
        /// origin. Unity also copies the original's active state and transform.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new() { tag = original.tag };
            foreach (Component c in original.components)
            {
                Component made = (Component)c.MemberwiseClone();
                made.gameObject = copy;
                copy.components.Add(made);
            }
            return copy;
        }

        public static void Destroy(GameObject obj, float t) => Engine.dying.Add((obj, Time.time + t));
    }

    public class GameObject : Object
    {
        public Transform transform = new();
        public string tag = "Untagged";
        public List<Component> components = new();
        public bool active = true;

        public GameObject() => Engine.objects.Add(this);

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new() { gameObject = this };
            components.Add(c);
            return c;
        }

        public void SetActive(bool value) => active = value;
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;
        internal bool started;
    }

    public class Rigidbody : Component
    {
        internal Vector3 velocity;
        public Vector3 position { get => transform.position; set => transform.position = value; }

        public void AddForce(float x, float y, float z) => velocity = velocity + new Vector3(x, y, z) * Time.deltaTime;
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collider collider;
    }

    public static class Input
    {
        public static float horizontal;
        public static KeyCode? pressed;

        /// <summary>
        /// The axis name is ignored here, unlike in Unity, which reads the named axis from its
        /// input settings.
        /// </summary>
        public static float GetAxis(string axis) => horizontal;
        public static bool GetKeyDown(KeyCode key) => pressed == key;
    }

    public static class Time
    {
        public static float timeScale = 1f, time;
        public static float deltaTime => 0.02f * timeScale;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> saved = new();

        public static int GetInt(string key, int value) => saved.GetValueOrDefault(key, value);
        public static void SetInt(string key, int value) => saved[key] = value;
    }

    public static class Random
    {
        static System.Random random = new();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Application
    {
        public static bool ended;

        /// <summary>
        /// This only sets a flag, whereas a built Unity player closes.
        /// </summary>
        public static void Quit() => ended = true;
    }

    // The player loop.
    public static class Engine
    {
        public static List<GameObject> objects = new();
        internal static List<(GameObject obj, float at)> dying = new();

        public static List<T> scene<T>() => objects.Where(g => g.active).SelectMany(g => g.components.OfType<T>()).ToList();

        public static List<MonoBehaviour> scripts() => scene<MonoBehaviour>().FindAll(s => s.enabled);

        static void send(MonoBehaviour script, string message, params object[] args)
        {
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
        }

        public static void frame()
        {
            foreach (MonoBehaviour s in scripts().FindAll(s => !s.started))
            {
                s.started = true;
                send(s, "Start");
            }
            scripts().ForEach(s => send(s, "FixedUpdate"));
            foreach (Rigidbody body in scene<Rigidbody>())
            {
                body.position = body.position + body.velocity * Time.deltaTime;
                Vector3 p = body.position;
                foreach (Collider c in scene<Collider>())
                {
                    Vector3 q = c.transform.position;
                    if (Math.Abs(p.x - q.x) < 1 && Math.Abs(p.y - q.y) < 1 && Math.Abs(p.z - q.z) < 1)
                    {
                        // This fires on every frame that the two overlap, while Unity sends it
                        // only when contact begins.
                        body.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(s => send(s, "OnCollisionEnter", new Collision { collider = c }));
                    }
                }
            }
            scripts().ForEach(s => send(s, "Update"));
            Time.time += Time.deltaTime;
            dying.FindAll(d => d.at <= Time.time).ForEach(d => objects.Remove(d.obj));
            dying.RemoveAll(d => d.at <= Time.time);
            Input.pressed = null;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static List<(string name, Action make)> scenes = new();
        static int loaded;

        public static (string name, int buildIndex) GetActiveScene() => (scenes[loaded].name, loaded);

        public static void LoadScene(string name) => LoadScene(scenes.FindIndex(s => s.name == name));

        /// <summary>
        /// The scene is built within this call, whereas Unity completes the load on the next frame.
        /// </summary>
        public static void LoadScene(int buildIndex)
        {
            Engine.objects.Clear();
            loaded = buildIndex;
            scenes[buildIndex].make();
        }
    }
}
