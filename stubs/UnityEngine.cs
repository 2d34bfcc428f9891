// A stand-in for the game engine, written for this project: it is not the real engine. It holds
// only the members that src/ and game/ call, and Engine, the frame loop that the host drives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            AddComponent<Transform>();
        }

        /// <summary>The active object of that name in the loaded scene, or null.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.activeSelf && o.name == name);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour) Engine.behaviours.Add(behaviour);
            return component;
        }

        /// <summary>Calls the method on each behaviour of this object; logs an error where none has it.</summary>
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                received |= Engine.Call(behaviour, methodName);
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.GetComponent<Transform>();

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName)
        {
            gameObject.SendMessage(methodName);
        }
    }

    public class Transform : Component { }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs the method once that much game time has passed, unless its scene is gone by then.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Time.time + time });
        }
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
        public bool blocksRaycasts = true;
    }

    /// <summary>Plays no sound: audio output is a device. It only knows whether it plays.</summary>
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime => 0.02f;
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.output.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.QuitCalled = true;
        }
    }

    /// <summary>The player loop of this stand-in, which the host drives one frame at a time.</summary>
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static int started, frames;
        internal static string sceneToLoad;
        internal static TextWriter output = Console.Out;
        public static bool QuitCalled { get; internal set; }

        /// <summary>Drops every object, timer and frame count, as at the start of a run.</summary>
        public static void Reset(TextWriter output)
        {
            DropScene();
            frames = 0;
            Time.time = 0f;
            QuitCalled = false;
            Engine.output = output;
        }

        /// <summary>
        /// Runs one frame: time moves on, new behaviours Start, the player's input (a click) is
        /// handled, every behaviour Updates, then the Invokes that have fallen due run, earliest
        /// first. Returns the scene that LoadScene asked for during the frame, after dropping the
        /// old one, or null.
        /// </summary>
        public static string Frame(Action input = null)
        {
            frames++;
            Time.time = frames * Time.deltaTime;
            // Behaviours are kept in the order they were added, so the first ones not started are the new ones.
            for (; started < behaviours.Count; started++) Call(behaviours[started], "Start");
            input?.Invoke();
            foreach (var behaviour in behaviours.ToList()) Call(behaviour, "Update");
            var due = invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList();
            invokes.RemoveAll(due.Contains);
            foreach (var invocation in due) Call(invocation.target, invocation.method);
            string scene = sceneToLoad;
            if (scene != null) DropScene();
            return scene;
        }

        static void DropScene()
        {
            objects.Clear();
            behaviours.Clear();
            invokes.Clear();
            started = 0;
            sceneToLoad = null;
        }

        /// <summary>Calls a method of any access and no parameters by name; false where there is none.</summary>
        internal static bool Call(MonoBehaviour target, string methodName)
        {
            var method = target.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
            return method != null;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene changes at the end of the frame in which this was called.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.sceneToLoad = sceneName;
        }
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName) { }
    }
}
