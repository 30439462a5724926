// Stand-in for the Unity engine (not the engine itself): the object model that the game's scripts
// use, with Unity's names and the behaviour they rely on. Engine.cs drives it frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string _name = "";
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }

        /// <summary>False for null and for a destroyed object, as in Unity.</summary>
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = original.Clone(null);
            copy.name += "(Clone)";
            copy.transform.position = original.transform.position;
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>Destroys now, or after t seconds of game time.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            // A zero delay destroys at once in this stub, while Unity destroys only after the
            // current Update loop; a positive delay waits for Engine.Step, which destroys it after
            // LateUpdate.
            if (t > 0f) Engine.Doomed.Add((obj, Engine.Now + t));
            else if (obj) obj.Kill();
        }

        /// <summary>Every live component of type T on live objects.</summary>
        public static T[] FindObjectsOfType<T>() where T : Component =>
            Engine.Objects.SelectMany(o => o.components.OfType<T>()).ToArray();

        internal virtual void Kill() => destroyed = true;

        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.Objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour script && activeInHierarchy && !Engine.Loading)
                script.Wake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            // Inactive children, and this object when inactive, are searched too, unlike Unity's
            // GetComponentInChildren, which without includeInactive returns only components on
            // active objects.
            foreach (Transform child in transform)
                if (found == null) found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        public void SetActive(bool value)
        {
            if (value == active) return;
            bool was = activeInHierarchy;
            active = value;
            if (Engine.Loading || was == activeInHierarchy) return;
            foreach (MonoBehaviour script in Scripts(true))
                if (value) script.Wake();
                else if (script.awoken && script.enabled) script.Call("OnDisable");
        }

        /// <summary>The scripts of this object and of its children that are active with it.</summary>
        internal List<MonoBehaviour> Scripts(bool withChildren)
        {
            List<MonoBehaviour> list = components.OfType<MonoBehaviour>().ToList();
            if (withChildren)
                foreach (Transform child in transform)
                    if (child.gameObject.activeSelf) list.AddRange(child.gameObject.Scripts(true));
            return list;
        }

        /// <summary>Calls the named method, private ones too, on each script of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // The message reaches scripts on an inactive object as well, and no receiver is no
            // error; Unity sends no messages to inactive objects and by default logs an error when
            // no script has the method.
            foreach (MonoBehaviour script in Scripts(false))
                if (script) script.Call(methodName, value);
        }

        /// <summary>
        /// An undefined tag gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) =>
            Engine.Objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.active = active;
            copy.tag = tag;
            copy.transform.SetParent(parent);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localEulerAngles = transform.localEulerAngles;
            copy.transform.localScale = transform.localScale;
            bool loading = Engine.Loading;
            Engine.Loading = true;
            foreach (Component c in components)
                if (c is not Transform) copy.components.Add(c.CopyTo(copy));
            foreach (Transform child in transform) child.gameObject.Clone(copy.transform);
            Engine.Loading = loading;
            if (!loading && copy.activeInHierarchy)
                foreach (MonoBehaviour script in copy.Scripts(true)) script.Wake();
            return copy;
        }

        internal override void Kill()
        {
            if (destroyed) return;
            base.Kill();
            // No OnDisable or OnDestroy is called, unlike Unity, which calls both on destroyed
            // scripts.
            foreach (Component c in components.ToArray()) c.Kill();
            foreach (Transform child in transform.ToArray()) child.gameObject.Kill();
            transform.SetParent(null);
            Engine.Objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        internal virtual Component CopyTo(GameObject owner)
        {
            // A shallow copy of every field, private ones too; Unity's Instantiate copies only
            // serialized fields and points references inside the copied hierarchy at the copies.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }

        internal override void Kill()
        {
            base.Kill();
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (this is MonoBehaviour script && script.awoken && gameObject.activeInHierarchy)
                    script.Call(value ? "OnEnable" : "OnDisable");
            }
        }

        public bool isActiveAndEnabled => _enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Awake once, then OnEnable when enabled: on add to an active object or on activation.</summary>
        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            if (enabled && this) Call("OnEnable");
        }

        /// <summary>Calls a method of this script by name, as Unity's messages do; none of that name is no error.</summary>
        internal void Call(string methodName, object value = null)
        {
            Type type = GetType();
            if (!methods.TryGetValue((type, methodName), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                methods[(type, methodName)] = method;
            }
            if (method == null) return;
            object[] args = method.GetParameters().Length == 1 ? new[] { value } : null;
            // An exception in a script reaches the caller and stops the frame, unlike Unity, which
            // logs it and goes on with the other scripts.
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal override Component CopyTo(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
            copy.awoken = copy.started = false;
            return copy;
        }

        public void Invoke(string methodName, float time) => Engine.Invokes.Add(new Engine.Invocation(this, methodName, time, -1f));

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.Invokes.Add(new Engine.Invocation(this, methodName, time, repeatRate));

        public void CancelInvoke() => Engine.Invokes.RemoveAll(i => i.Owner == this);

        public void CancelInvoke(string methodName) => Engine.Invokes.RemoveAll(i => i.Owner == this && i.Method == methodName);

        /// <summary>Runs the routine up to its first yield now; it goes on after Update of later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // No check for an inactive object; Unity logs an error and does not start the
            // coroutine there.
            Coroutine coroutine = new Coroutine(this, routine);
            coroutine.Advance();
            return coroutine;
        }

        public static void print(object message) => Debug.Log(message);
    }

    public sealed class Transform : Component, IEnumerable<Transform>
    {
        readonly List<Transform> children = new List<Transform>();
        Vector3 angles;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Transform parent { get; private set; }

        /// <summary>The parent's position plus localPosition: parents' rotation and scale are left out.</summary>
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Vector3 localEulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        /// <summary>
        /// Both eulerAngles and rotation give the local angles here, while in Unity they are in
        /// world space.
        /// </summary>
        public Vector3 eulerAngles { get => localEulerAngles; set => localEulerAngles = value; }

        public Quaternion rotation { get => Quaternion.Euler(angles.x, angles.y, angles.z); set => localEulerAngles = value.eulerAngles; }

        public int childCount => children.Count;

        static float Wrap(float degrees) => ((degrees % 360f) + 360f) % 360f;

        /// <summary>
        /// The angles are added; Unity turns the object in its own space, which is not in general
        /// the sum of Euler angles.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) => localEulerAngles = angles + new Vector3(xAngle, yAngle, zAngle);

        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

        /// <summary>Keeps the world position, as Unity's SetParent does by default.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
            position = world;
        }

        /// <summary>
        /// Only a direct child's exact name matches; Unity's Transform.Find also takes a path such
        /// as "a/b".
        /// </summary>
        public Transform Find(string childName) => children.FirstOrDefault(c => c.name == childName);

        public Transform GetChild(int index) => children[index];

        public IEnumerator<Transform> GetEnumerator() => children.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
