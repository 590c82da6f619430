// Stand-in for the Unity engine's objects, scripts, coroutines and frame loop (UnityEngine). It is
// not the engine: it runs no physics and draws nothing. Positions ignore rotation and scale. The
// class Engine at the bottom is not Unity's: it lets the example run frames, set input, keep a
// prefab out of the scene and play a collision.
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
        public virtual string name { get; set; }

        public override string ToString() => name;

        /// <summary>
        /// Copies the object and its children with their components; references among the copied
        /// components point at the copies.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            var copy = Copy(original, null, map);
            foreach (var component in map.Values.OfType<Component>())
            {
                for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!field.FieldType.IsValueType) field.SetValue(component, Remap(field.GetValue(component), map));
                    }
                }
            }
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.SetParent(parent);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.rotation = original.transform.rotation;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (var component in original.components.Skip(1))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script) script.awoken = script.started = false;
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (var child in original.transform.children) Copy(child.gameObject, copy.transform, map);
            return copy;
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            if (value != null && map.TryGetValue(value, out var copy)) return copy;
            if (value is not Array array) return value;
            var clone = (Array)array.Clone();
            for (int i = 0; i < clone.Length; i++) clone.SetValue(Remap(clone.GetValue(i), map), i);
            return clone;
        }

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>
        /// Calls the method of that name, public or not, on every script of an active object.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy) return;
            foreach (var script in GetComponents<MonoBehaviour>()) Engine.Call(script, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>
        /// Runs the routine to its first yield now; the frames go on with it after their Updates.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(coroutine);
            Engine.Step(coroutine);
            return coroutine;
        }

        public static void print(object message) => Console.WriteLine(message);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int frame;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Transform parent => parentTransform;

        /// <summary>
        /// Keeps the world position, as Unity does by default.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            var world = position;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            position = world;
        }

        public void Rotate(Vector3 axis, float angle)
        {
            var turn = System.Numerics.Quaternion.CreateFromAxisAngle(new System.Numerics.Vector3(axis.x, axis.y, axis.z), angle * Mathf.Deg2Rad);
            var result = new System.Numerics.Quaternion(rotation.x, rotation.y, rotation.z, rotation.w) * turn;
            rotation = new Quaternion(result.X, result.Y, result.Z, result.W);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        internal static float frameSeconds;

        /// <summary>
        /// The frame's real time times the time scale as it is now.
        /// </summary>
        public static float deltaTime => frameSeconds * timeScale;
    }

    public static class Input
    {
        internal static bool fire1;
        internal static float mouseX;

        public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && fire1;
        public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouseX : 0f;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// Leaves out max.
        /// </summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("url: " + url);
    }

    /// <summary>
    /// Keeps its values in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    /// <summary>
    /// Not Unity's: what the example needs to play the engine's part.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static string pendingScene;
        internal static bool inFrame;
        static int frame;
        static double clock;

        /// <summary>
        /// The scene's objects, oldest first.
        /// </summary>
        public static IReadOnlyList<GameObject> SceneObjects => objects;

        /// <summary>
        /// Takes a prefab and its children out of the scene: it is an asset, and never runs.
        /// </summary>
        public static void Asset(GameObject prefab)
        {
            objects.Remove(prefab);
            foreach (var child in prefab.transform.children) Asset(child.gameObject);
        }

        /// <summary>
        /// Sets the input of the next frame: Fire1 down, and the Mouse X axis.
        /// </summary>
        public static void SetInput(bool fire1Down, float mouseX)
        {
            Input.fire1 = fire1Down;
            Input.mouseX = mouseX;
        }

        /// <summary>
        /// A and B collide: OnCollisionEnter on both, each told the other's collider.
        /// </summary>
        public static void Collide(GameObject a, GameObject b)
        {
            a.SendMessage("OnCollisionEnter", new Collision { collider = b.GetComponent<Collider>() });
            b.SendMessage("OnCollisionEnter", new Collision { collider = a.GetComponent<Collider>() });
        }

        /// <summary>
        /// One frame of the given real time: Awake and Start where due, Update, then coroutines; a
        /// scene load asked for meanwhile happens at its end.
        /// </summary>
        public static void Frame(float realSeconds)
        {
            frame++;
            inFrame = true;
            Time.frameSeconds = realSeconds;
            foreach (var script in Live().Where(s => !s.awoken).ToList())
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (var script in Live().Where(s => !s.started).ToList())
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in Live().Where(s => s.started).ToList())
            {
                if (script.isActiveAndEnabled) Call(script, "Update");
            }
            clock += Time.deltaTime;
            foreach (var coroutine in coroutines.ToList())
            {
                if (!coroutine.owner.gameObject.activeInHierarchy) coroutines.Remove(coroutine);
                else if (coroutine.frame < frame && clock + 1e-4 >= coroutine.resumeAt) Step(coroutine);
            }
            SetInput(false, 0f);
            inFrame = false;
            if (pendingScene == null) return;
            var scene = pendingScene;
            pendingScene = null;
            SceneManager.Load(scene);
        }

        static IEnumerable<MonoBehaviour> Live() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled);

        internal static void Step(Coroutine coroutine)
        {
            coroutine.frame = frame;
            bool more;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                more = false;
                Log(e);
            }
            if (!more) coroutines.Remove(coroutine);
            else coroutine.resumeAt = clock + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        /// <summary>
        /// Calls a script's method, public or not, where it has one.
        /// </summary>
        internal static void Call(MonoBehaviour script, string methodName, params object[] args)
        {
            var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
        }

        /// <summary>
        /// A script's exception is printed, as Unity logs it, and the run goes on.
        /// </summary>
        static void Log(Exception e) => Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
}
