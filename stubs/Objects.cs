// Stand-in for the game engine's object model (UnityEngine: Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform). The engine is a host that is not rebuilt; this file holds
// only what the game's scripts, the example and the tests call. The player loop is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using StandIn;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        [NonSerialized] internal bool dropped;

        internal virtual bool Exists => !dropped;

        /// <summary>True while the object exists, as in `if (list[i + 1])`.</summary>
        public static implicit operator bool(Object target) => target is not null && target.Exists;

        /// <summary>Copies a GameObject with its components; references to the original point at the copy.</summary>
        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied here, and a component passed in fails this cast.
            // Unity instead copies the component's whole object and returns the copied component.
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)", false) { tag = source.tag };
            var map = new Dictionary<object, object> { [source] = copy };
            foreach (var component in source.components)
            {
                var twin = component is Transform ? copy.transform : (Component)Activator.CreateInstance(component.GetType());
                if (twin != copy.transform) copy.Attach(twin);
                map[component] = twin;
            }
            foreach (var component in source.components)
            {
                // Every field not marked NonSerialized is copied here, private ones included.
                // Unity copies only serialized fields, meaning public ones or those marked
                // SerializeField.
                for (var type = component.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!field.IsDefined(typeof(NonSerializedAttribute)))
                            field.SetValue(map[component], CopyValue(field.GetValue(component), map));
            }
            if (source.activeSelf)
            {
                foreach (var behaviour in copy.Behaviours()) Host.Send(behaviour, "Awake");
                copy.SetActive(true);
            }
            return copy;
        }

        static object CopyValue(object value, Dictionary<object, object> map)
        {
            if (value != null && map.TryGetValue(value, out var twin)) return twin;
            if (value is Array array)
            {
                var clone = (Array)array.Clone();
                for (var i = 0; i < clone.Length; i++) clone.SetValue(CopyValue(array.GetValue(i), map), i);
                return clone;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var clone = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list) clone.Add(CopyValue(item, map));
                return clone;
            }
            return value;
        }

        public static void DontDestroyOnLoad(Object target) =>
            (target as GameObject ?? ((Component)target).gameObject).keep = true;
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool keep;
        bool active = true;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool active)
        {
            this.name = name;
            this.active = active;
            transform = new Transform();
            Attach(transform);
            Host.Register(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !dropped;

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        /// <summary>Sets the state, then calls OnEnable or OnDisable on its behaviours when it changed.</summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (!value) Host.StopCoroutines(this);
            foreach (var behaviour in Behaviours())
                Host.Send(behaviour, value ? "OnEnable" : "OnDisable");
        }

        internal List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var component in components)
                if (component is MonoBehaviour behaviour && behaviour.enabled) list.Add(behaviour);
            return list;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>On an active object a behaviour gets Awake, then OnEnable.</summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            Attach(component);
            if (activeInHierarchy && component is MonoBehaviour behaviour)
            {
                Host.Send(behaviour, "Awake");
                Host.Send(behaviour, "OnEnable");
            }
            return component;
        }

        /// <summary>
        /// A tag that no active object carries gives null, as in Unity. A tag that is not defined
        /// in the project also gives null here, whereas Unity throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Host.All.Find(o => o.activeInHierarchy && o.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Host.All.FindAll(o => o.activeInHierarchy && o.tag == tag).ToArray();

        public void SendMessage(string methodName) => SendMessage(methodName, null);

        /// <summary>
        /// A message that no behaviour has is dropped silently here, unlike Unity, whose default
        /// options log an error when nothing receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in Behaviours()) Host.Send(behaviour, methodName, value);
        }
    }

    public class Component : Object
    {
        [NonSerialized] public GameObject gameObject;

        internal override bool Exists => gameObject is not null && gameObject.Exists;

        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool started;

        /// <summary>Runs the body at once up to its first yield; the rest runs in the player loop.</summary>
        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

        public void StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

        public static void print(object message) => Host.Log(message?.ToString() ?? "Null");
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
    }
}
