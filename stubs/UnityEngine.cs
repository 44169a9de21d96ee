// Plain stand-in for the Unity engine (UnityEngine): only the members the scripts call, and
// Engine.PlayFrame and Engine.Clear, with which the example and the tests play the engine's part.
// It keeps a scene of GameObjects and runs their messages; nothing is rendered or simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            // Only a GameObject can be copied here; Unity also takes a component and returns that
            // component on a copy of its whole object.
            GameObject copy = Copy(original as GameObject, parent);
            Engine.WakeTree(copy);
            return copy as T;
        }

        /// <summary>
        /// The rotation is ignored, as transforms here have none; Unity sets the copy's rotation
        /// from it.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject copy = Copy(original as GameObject, null);
            copy.transform.position = position;
            Engine.WakeTree(copy);
            return copy as T;
        }

        // Copies the object, its children and their components under the given parent, then points
        // every reference to an object inside the original at its copy. The copy is not woken yet.
        static GameObject Copy(GameObject original, Transform parent)
        {
            var copies = new Dictionary<Object, Object>();
            CopyTree(original, copies);
            foreach (Object copy in copies.Values)
                for (Type type = copy.GetType(); type != null; type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        field.SetValue(copy, Remap(field.GetValue(copy), copies));
            var root = (GameObject)copies[original];
            root.transform.SetParent(parent);
            return root;
        }

        static void CopyTree(GameObject original, Dictionary<Object, Object> copies)
        {
            // The copy keeps the original's name, while Unity adds "(Clone)" to the name of an
            // instantiated root.
            var copy = (GameObject)original.MemberwiseClone();
            copies[original] = copy;
            Engine.objects.Add(copy);
            foreach (Component component in original.components)
            {
                var componentCopy = (Component)component.MemberwiseClone();
                if (componentCopy is MonoBehaviour behaviour)
                    behaviour.awoken = behaviour.started = false;
                copies[component] = componentCopy;
            }
            foreach (Transform child in original.transform.children)
                CopyTree(child.gameObject, copies);
        }

        static object Remap(object value, Dictionary<Object, Object> copies)
        {
            if (value is Object item)
                return copies.TryGetValue(item, out Object copy) ? copy : value;
            if (!(value is IList list) || !(value is Array || value.GetType().IsGenericType))
                return value;
            IList listCopy = value is Array array ? (IList)array.Clone() : (IList)Activator.CreateInstance(value.GetType(), value);
            for (int i = 0; i < listCopy.Count; i++)
                listCopy[i] = Remap(listCopy[i], copies);
            return listCopy;
        }

        public static void Destroy(Object obj)
        {
            // Destruction is immediate and only GameObjects are handled: Unity destroys after the
            // current frame's updates and can also remove a single component.
            if (!(obj is GameObject gameObject) || gameObject.destroyed)
                return;
            foreach (Transform child in gameObject.transform.children.ToList())
                Destroy(child.gameObject);
            // Only OnDestroy is sent; Unity sends OnDisable to enabled scripts on an active object
            // before OnDestroy.
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => b.awoken))
                Engine.Send(behaviour, "OnDestroy");
            foreach (Component component in gameObject.components)
                component.destroyed = true;
            gameObject.destroyed = true;
            gameObject.transform.SetParent(null);
            Engine.objects.Remove(gameObject);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Active().SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
                Engine.Wake(behaviour);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            activeSelf = value;
            // Deactivating sends no OnDisable, unlike Unity, which sends it to each enabled script
            // in the tree.
            if (activeInHierarchy)
                Engine.WakeTree(this);
        }

        /// <summary>
        /// Only an exact name is matched; Unity treats a name containing "/" as a path down the
        /// hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);

        /// <summary>
        /// Any tag string is accepted; Unity throws when the tag is not defined in its tag list.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: changing it sends no OnEnable or OnDisable, as Unity's enabled property
        /// does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.Schedule(time, this, methodName, () => Engine.Send(this, methodName));

        public void CancelInvoke(string methodName) => Engine.Cancel(this, methodName);
    }

    /// <summary>
    /// The engine's part: plays frames over the scene and runs what is scheduled.
    /// </summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static List<(float due, object owner, string name, System.Action action)> scheduled = new List<(float, object, string, System.Action)>();

        /// <summary>
        /// Start for components not started yet, then Update, the due Invokes and timers, and
        /// LateUpdate, on active and enabled components.
        /// </summary>
        public static void PlayFrame(float seconds)
        {
            Time.deltaTime = seconds;
            Time.time += seconds;
            foreach (MonoBehaviour behaviour in Running().Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Running().Where(b => b.started && !b.destroyed))
                Send(behaviour, "Update");
            foreach (var item in scheduled.Where(s => s.due <= Time.time).OrderBy(s => s.due).ToList())
                if (scheduled.Remove(item) && !(item.owner is Object owner && owner.destroyed))
                    item.action();
            foreach (MonoBehaviour behaviour in Running().Where(b => b.started && !b.destroyed))
                Send(behaviour, "LateUpdate");
        }

        /// <summary>
        /// Destroys every object and drops pending Invokes and timers, so play starts from nothing.
        /// </summary>
        public static void Clear()
        {
            foreach (GameObject root in objects.Where(o => o.transform.parent is null).ToList())
                Object.Destroy(root);
            scheduled.Clear();
            Time.time = 0;
        }

        internal static List<GameObject> Active() => objects.Where(o => o.activeInHierarchy).ToList();

        static List<MonoBehaviour> Running() => Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

        internal static void Schedule(float delay, object owner, string name, System.Action action) => scheduled.Add((Time.time + delay, owner, name, action));

        internal static void Cancel(object owner, string name) => scheduled.RemoveAll(s => s.owner == owner && s.name == name);

        internal static void Wake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
            if (behaviour.enabled)
                Send(behaviour, "OnEnable");
        }

        internal static void WakeTree(GameObject gameObject)
        {
            if (!gameObject.activeInHierarchy)
                return;
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
                Wake(behaviour);
            foreach (Transform child in gameObject.transform.children.ToList())
                WakeTree(child.gameObject);
        }

        // Message methods are found by name, private ones included. As in the engine, a script's
        // exception is logged and play goes on.
        internal static void Send(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Position is a world value on its own: moving a parent here leaves its children where
        /// they are, unlike Unity.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Transform parent => parentTransform;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public void Translate(Vector3 translation) => position = position + translation;

        // Transforms here carry no rotation, so a local point is only scaled up the parents and moved.
        public Vector3 TransformPoint(Vector3 point)
        {
            for (Transform t = this; t != null; t = t.parent)
                point = new Vector3(point.x * t.localScale.x, point.y * t.localScale.y, point.z * t.localScale.z);
            return position + point;
        }

        public void SetParent(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
    }

    public static class Mathf
    {
        /// <summary>
        /// A critically damped spring toward target over about smoothTime, stopped at the target
        /// rather than passing it.
        /// </summary>
        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
        {
            float omega = 2f / Math.Max(0.0001f, smoothTime), dt = Time.deltaTime;
            float offset = current - target, decay = (float)Math.Exp(-omega * dt);
            float slope = currentVelocity + omega * offset;
            float result = target + (offset + slope * dt) * decay;
            currentVelocity = (currentVelocity - omega * slope * dt) * decay;
            if ((target > current) == (result > target))
            {
                currentVelocity = 0;
                return target;
            }
            return result;
        }

        public static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
    }

    public static class Input
    {
        // No touch screen here: the host sets how many touches there are.
        public static int touchCount;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and are gone when the process ends; Unity writes PlayerPrefs
        /// to storage.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string s ? s : "";
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public class AnimationCurve
    {
        readonly Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys) => this.keys = keys.OrderBy(k => k.time).ToArray();

        /// <summary>
        /// Straight lines between the keys; outside them the end values hold.
        /// </summary>
        public float Evaluate(float time)
        {
            if (keys.Length == 0)
                return 0;
            if (time <= keys[0].time)
                return keys[0].value;
            // Unity interpolates between keys with their tangents, which are zero for a key made
            // from time and value alone, so its curve eases in and out where this one is straight.
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                    return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time);
            return keys[keys.Length - 1].value;
        }
    }

    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    public class Mesh : Object
    {
        public Vector3[] vertices;
    }

    public class SkinnedMeshRenderer : Component
    {
        public Mesh sharedMesh;
        public bool updateWhenOffscreen;
        /// <summary>
        /// Copies the shared mesh's vertices unchanged; Unity bakes the skinned, posed vertices.
        /// </summary>
        public void BakeMesh(Mesh mesh) => mesh.vertices = (Vector3[])sharedMesh.vertices.Clone();
    }

    public class Rigidbody : Component
    {
        public float drag, angularDrag;
    }

    public class Collider : Component { }

    public class Canvas : Behaviour { }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName, menuName;
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
