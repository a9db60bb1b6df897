// Stand-in for the Unity engine (not rebuilt): only the members that the game's scripts and the example host call,
// working in memory. Objects, scenes, the player loop and PlayerPrefs are kept here; sound is printed.
// Engine is the stand-in's own host part, not Unity's: the host registers the scenes with it and runs its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // A copy of the original's GameObject with its components, put at the given place in the loaded scene.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copy = new GameObject(source.name + "(Clone)", source.transform.GetType());
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            // Only the source object's own components are copied, field by field with
            // MemberwiseClone; the copy gets no children, unlike Unity, which clones the child
            // objects too.
            foreach (var component in source.components.Skip(1))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                // Awake waits for the next Engine.Frame here, unlike Unity, which calls Awake on
                // an active clone inside Instantiate.
                if (clone is MonoBehaviour behaviour) behaviour.awoken = behaviour.started = false;
                copy.components.Add(clone);
            }
            copy.SetActive(source.activeSelf);
            return original is GameObject ? (T)(Object)copy : (T)(Object)copy.components[source.components.IndexOf((Component)(Object)original)];
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Start(routine);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        // As in Unity, passing typeof(RectTransform) gives the object a RectTransform in place of its Transform.
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = Array.IndexOf(components, typeof(RectTransform)) < 0 ? new Transform() : new RectTransform();
            transform.gameObject = this;
            this.components.Add(transform);
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            // Only the flag changes; activating an object does not run its Awake at once as Unity
            // does, which leaves it for the next Engine.Frame.
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component => GetComponents<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // An active object of the loaded scene.
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// A plain field with no link to the parent: moving a parent leaves its children's
        /// positions as they were, unlike Unity, where a child's world position follows its parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];
    }

    public class RectTransform : Transform
    {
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
    }

    public struct Quaternion
    {
        public float x, y, z, w;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the process, unlike Unity, which saves PlayerPrefs
        /// between runs.
        /// </summary>
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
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
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AudioClip : Object
    {
    }

    // The speakers are a printed line: the clip's name.
    public class AudioSource : Component
    {
        /// <summary>
        /// The volume is ignored and nothing is played, unlike Unity; the clip's name is printed
        /// instead.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volume)
        {
            PlayClipAtPoint(clip, transform.position, volume);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            Console.WriteLine("sound: " + clip.name);
        }
    }

    public static class Application
    {
        public static string loadedLevelName => Engine.sceneNames[Engine.loadedScene];

        // Carried out at the end of the frame, as in Unity.
        public static void LoadLevel(int index)
        {
            Engine.pendingScene = index;
        }

        public static void LoadLevel(string name)
        {
            LoadLevel(Engine.sceneNames.IndexOf(name));
        }
    }

    // The stand-in's host part: the scenes in build order with their builders, the loaded scene's objects,
    // and the player loop.
    public static class Engine
    {
        class Routine
        {
            public IEnumerator steps;
            public float wait;
            public int frame;
        }

        public static readonly List<string> sceneNames = new List<string>();
        static readonly List<Action> builders = new List<Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        public static int loadedScene = -1;
        internal static int pendingScene = -1;
        static int frame;

        public static void AddScene(string name, Action build)
        {
            sceneNames.Add(name);
            builders.Add(build);
        }

        internal static void Start(IEnumerator steps)
        {
            var routine = new Routine { steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        // Runs a coroutine to its next yield; it resumes no sooner than the next frame.
        static void Step(Routine routine)
        {
            if (routine.steps.MoveNext())
            {
                routine.wait = (routine.steps.Current as WaitForSeconds)?.seconds ?? 0;
                routine.frame = frame;
            }
            else
            {
                routines.Remove(routine);
            }
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
        }

        // One frame of dt seconds; true when it ended by loading a scene.
        public static bool Frame(float dt)
        {
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.awoken && b.gameObject.activeInHierarchy))
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            foreach (var behaviour in behaviours.Where(b => b.awoken && !b.started && b.gameObject.activeInHierarchy))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.started && b.gameObject.activeInHierarchy))
            {
                Call(behaviour, "Update");
            }
            foreach (var routine in routines.ToList())
            {
                if (routine.frame < frame && (routine.wait -= Time.deltaTime) <= 0) Step(routine);
            }
            if (pendingScene < 0) return false;
            objects.Clear();
            routines.Clear();
            loadedScene = pendingScene;
            pendingScene = -1;
            builders[loadedScene]();
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.loadedScene };
    }
}
