// Stand-in for the Unity engine: no rendering, physics, audio or input. It keeps the objects of the
// loaded scene and runs their scripts as the engine does (Awake, Start, Update, coroutines, Invoke,
// messages, scene loads), with only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool destroyed;

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectsOfType(typeof(T)).FirstOrDefault();
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = Engine.objects.Where(g => g.activeSelf).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToList<Object>();
            Object[] array = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(array);
            return array;
        }

        public static void Destroy(Object obj)
        {
            // Only components are destroyed here, and they are removed at once; destroying a
            // GameObject does nothing, unlike Unity, which destroys it and delays destruction
            // until after the current update loop.
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";

        public Transform transform;

        internal List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            // Only the flag changes, so a script added while its object was inactive never gets
            // Awake, unlike Unity, which calls Awake when an object first becomes active.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            if (activeSelf && component is MonoBehaviour script)
            {
                Engine.Call(script, "Awake");
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(g => g.activeSelf && g.name == name);
        }

        public void SendMessage(string methodName, object value)
        {
            // A message that no script answers is dropped silently, unlike Unity's default, which
            // logs an error when there is no receiver.
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(script, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInParent<T>() where T : Component
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class Transform : Component
    {
        public Transform parent;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Time.time + time));
        }
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class CapsuleCollider : Collider
    {
    }

    public class Collision
    {
        public GameObject gameObject;

        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            // This only sets a flag that nothing clears, and no sound plays; in Unity isPlaying
            // turns false when the clip ends.
            isPlaying = true;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        // Kept across scene loads, as in the engine.
        public static float timeScale = 1f;

        public static float deltaTime { get; private set; }

        internal static float time;

        internal static void Advance(float seconds)
        {
            deltaTime = seconds * timeScale;
            time += deltaTime;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory for the process only, unlike Unity, which saves them to disk.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static string loadedLevelName
        {
            get { return SceneManager.GetActiveScene().name; }
        }
    }

    /// <summary>
    /// The engine's own part: the loaded scene's objects, and the frames that run their scripts.
    /// </summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();

        internal static List<(MonoBehaviour script, IEnumerator routine, float resumeAt)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();

        internal static List<(MonoBehaviour script, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();

        /// <summary>
        /// Runs one frame of the given seconds: Start once, Update, then due Invokes and coroutines.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            Time.Advance(seconds);
            List<MonoBehaviour> scripts = objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(s => s.enabled).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts)
            {
                Call(script, "Update");
            }
            foreach (var invoke in invokes.Where(i => i.at <= Time.time).ToList())
            {
                invokes.Remove(invoke);
                Call(invoke.script, invoke.method);
            }
            foreach (var coroutine in coroutines.Where(c => c.resumeAt <= Time.time).ToList())
            {
                if (coroutines.Remove(coroutine))
                {
                    Resume(coroutine.script, coroutine.routine);
                }
            }
        }

        /// <summary>
        /// Calls a script's method by name, as the engine sends its messages; an IEnumerator result
        /// runs as a coroutine. An exception is logged and the frame goes on.
        /// </summary>
        internal static void Call(MonoBehaviour script, string methodName, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || script.destroyed)
            {
                return;
            }
            try
            {
                if (method.Invoke(script, method.GetParameters().Length == 0 ? null : args) is IEnumerator routine)
                {
                    Resume(script, routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }

        static void Resume(MonoBehaviour script, IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext())
                {
                    float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
                    coroutines.Add((script, routine, Time.time + wait));
                }
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
    }

    public class Button : Component
    {
        public bool interactable = true;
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
        static Scene active;

        /// <summary>
        /// Raised when a scene loads; whoever builds scenes makes its objects here.
        /// </summary>
        public static event Action<Scene> sceneLoaded;

        public static void LoadScene(string sceneName)
        {
            // The old scene is dropped and the new one is built before this returns, and no
            // OnDestroy is called, unlike Unity, which finishes a LoadScene load in the next
            // frame.
            foreach (GameObject gameObject in Engine.objects)
            {
                gameObject.destroyed = true;
                gameObject.components.ForEach(c => c.destroyed = true);
            }
            Engine.objects.Clear();
            Engine.coroutines.Clear();
            Engine.invokes.Clear();
            active = new Scene { name = sceneName };
            sceneLoaded?.Invoke(active);
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}
