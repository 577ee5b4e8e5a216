// A stand-in for the Unity engine, which can't be had here: only what src/ and example/ use.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F5}, {1:F5}, {2:F5}, {3:F5})", x, y, z, w);
    }

    public class Sprite
    {
        public string name;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        // Kept beside the parent's world position, so a child moves with its parent.
        private Vector3 local;
        private Transform parentTransform;
        public Quaternion rotation = new Quaternion { w = 1 };

        public Vector3 position
        {
            // A child's position is its parent's position plus a plain offset, and its rotation is
            // its own. Unity also applies the parent's rotation and scale to the child.
            get => parentTransform == null ? local : parentTransform.position + local;
            set => local = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent
        {
            get => parentTransform;
            set { Vector3 world = position; parentTransform = value; position = world; }
        }

        /// <summary>Turns by the given degrees about the object's own axes: z, then x, then y.</summary>
        public void Rotate(float x, float y, float z)
        {
            const float degrees = System.MathF.PI / 180f;
            System.Numerics.Quaternion turned = new System.Numerics.Quaternion(rotation.x, rotation.y, rotation.z, rotation.w)
                * System.Numerics.Quaternion.CreateFromYawPitchRoll(y * degrees, x * degrees, z * degrees);
            rotation = new Quaternion { x = turned.X, y = turned.Y, z = turned.Z, w = turned.W };
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class GameObject
    {
        public readonly string name;
        public readonly Transform transform;
        internal readonly List<Component> components = new();
        private bool activeSelf = true;

        /// <summary>Makes an object in the scene; a UI object gets a RectTransform.</summary>
        public GameObject(string name, Transform parent = null, bool ui = false)
        {
            this.name = name;
            transform = AddComponent(ui ? new RectTransform() : new Transform());
            transform.parent = parent;
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes here. Unity also calls OnEnable or OnDisable on the object's
        /// scripts, which this stub never does.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new() => AddComponent(new T());

        private T AddComponent<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>An active object whose parents are active too; "A/B/C" is C under B under A.</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.HasPath(path, path.Length - 1));
        }

        private bool HasPath(string[] path, int last) =>
            name == path[last] && (last == 0 || transform.parent?.gameObject.HasPath(path, last - 1) == true);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public static class Engine
    {
        internal static readonly List<GameObject> objects = new();
        private static readonly List<(MonoBehaviour owner, IEnumerator routine, double at)> waiting = new();

        public static double time;

        /// <summary>
        /// Runs one frame lasting the given seconds: Start on each new component and Update on each,
        /// of the objects active as the frame begins, then the coroutines whose wait is over.
        /// </summary>
        public static void Frame(float seconds)
        {
            List<MonoBehaviour> running = objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in running.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            running.ForEach(b => Call(b, "Update"));
            // A coroutine stops with the object of the component that started it.
            waiting.RemoveAll(w => !w.owner.gameObject.activeInHierarchy);
            foreach (var w in waiting.Where(w => w.at <= time).ToList())
            {
                waiting.Remove(w);
                Resume(w.owner, w.routine);
            }
            time += seconds;
        }

        public static void Clear()
        {
            objects.Clear();
            waiting.Clear();
            time = 0;
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        private static void Call(MonoBehaviour behaviour, string method) => behaviour.GetType().GetMethod(method)?.Invoke(behaviour, null);
    }
}
