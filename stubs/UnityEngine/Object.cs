// Stand-in for the Unity engine's object model: objects, components, the scene and its player loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = original.Clone(null);
            clone.transform.position = position;
            clone.Wake();
            return clone;
        }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var clone = original.Clone(parent);
            clone.Wake();
            return clone;
        }

        public static void Destroy(GameObject obj) => PlayerLoop._destroyed.Add(obj);

        public static T FindObjectOfType<T>() where T : Component => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Component =>
            GameObject._all.Where(g => g.active).SelectMany(g => g._components.OfType<T>()).ToArray();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> _all = new List<GameObject>();
        internal readonly List<Component> _components = new List<Component>();
        public readonly Transform transform;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// The name is dropped: this stub keeps no name, unlike Unity, where it becomes the
        /// object's name.
        /// </summary>
        public GameObject(string name)
        {
            transform = new Transform { gameObject = this };
            _all.Add(this);
        }

        internal bool active => activeSelf && _all.Contains(this) && (transform.parent == null || transform.parent.gameObject.active);

        public void SetActive(bool value)
        {
            activeSelf = value;
            Wake();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            _components.Add(component);
            if (active)
                component.Wake();
            return component;
        }

        public T GetComponent<T>() where T : Component => _components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() where T : Component =>
            GetComponent<T>() ?? transform._children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

        /// <summary>
        /// A component without the method is skipped silently, while Unity by default logs an error
        /// when no receiver exists.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var component in _components.ToArray())
                component.Send(methodName, value);
        }

        internal void Wake()
        {
            if (!active)
                return;
            foreach (var component in _components.ToArray())
                component.Wake();
            foreach (var child in transform._children.ToArray())
                child.gameObject.Wake();
        }

        internal GameObject Clone(Transform parent)
        {
            var clone = new GameObject(null) { tag = tag, activeSelf = activeSelf };
            clone.transform.parent = parent;
            clone.transform._local = transform._local;
            clone._components.AddRange(_components.Select(c => c.Copy(clone)));
            foreach (var child in transform._children)
                child.gameObject.Clone(clone.transform);
            return clone;
        }

        internal void Remove()
        {
            _all.Remove(this);
            transform.parent?._children.Remove(transform);
            foreach (var child in transform._children.ToArray())
                child.gameObject.Remove();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool _awoken, _started;

        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal void Send(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }

        internal void Wake()
        {
            if (_awoken)
                return;
            _awoken = true;
            Send("Awake");
        }

        internal Component Copy(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy._awoken = copy._started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        internal readonly List<Transform> _children = new List<Transform>();
        internal Vector3 _local;
        private Transform _parent;

        public Vector3 position
        {
            // World position is just the sum of the parents' offsets; rotation and scale, which
            // Unity applies, are not modelled.
            get => _parent == null ? _local : _parent.position + _local;
            set => _local = _parent == null ? value : value - _parent.position;
        }

        public Transform parent
        {
            get => _parent;
            set
            {
                var world = position;
                _parent?._children.Remove(this);
                _parent = value;
                _parent?._children.Add(this);
                position = world;
            }
        }

        public int childCount => _children.Count;

        public Transform GetChild(int index) => _children[index];
    }

    public static class PlayerLoop
    {
        internal static readonly List<GameObject> _destroyed = new List<GameObject>();

        public static void Run(int frames)
        {
            for (int frame = 0; frame < frames && !Application._quit; frame++)
            {
                // deltaTime is a fixed step of 1/targetFrameRate, or 1/60 when unset, instead of
                // Unity's measured frame time, and realtimeSinceStartup advances by that same
                // step.
                Time.deltaTime = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
                Time.realtimeSinceStartup += Time.deltaTime;
                var live = GameObject._all.SelectMany(g => g._components).ToArray()
                    .Where(c => c.gameObject.active && (!(c is Behaviour b) || b.enabled));
                foreach (var component in live.Where(c => !c._started))
                {
                    component._started = true;
                    component.Send("Start");
                }
                foreach (var component in live)
                    component.Send("Update");
                foreach (var component in live)
                    component.Send("OnGUI");
                foreach (var obj in _destroyed)
                    obj.Remove();
                _destroyed.Clear();
            }
            // Quit only ends the current Run, and the flag is cleared so later Runs proceed,
            // whereas in a built Unity player Quit closes the application.
            Application._quit = false;
        }
    }
}
