// Stand-in for the Unity engine, written for this project from what its scripts call.
// It is not Unity and holds no Unity code: objects, components, behaviours and transforms.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static long nextId;
        internal readonly long id = ++nextId;   // creation order
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        // A destroyed object compares equal to null and converts to false.
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other)
        {
            if (other == null) return IsNull(this);
            return other is Object o && this == o;
        }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        /// <summary>
        /// Gives the bare name, unlike Unity, whose ToString also adds the type in parentheses
        /// after the name.
        /// </summary>
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Engine.MarkDestroy(obj); }
        public static void DontDestroyOnLoad(Object target) { Engine.Keep(target); }
        public static T Instantiate<T>(T original) where T : Object { return Engine.Instantiate(original); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeFlag = true;
        internal bool keep;
        readonly Transform rect;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            // Every object gets a RectTransform here, unlike Unity, where a plain GameObject gets
            // a Transform.
            rect = new RectTransform();
            Engine.Attach(this, rect);
        }

        public Transform transform { get { return rect; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is accepted here, unlike Unity, whose tag setter throws for a tag not defined
        /// in the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return activeFlag; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && activeFlag && (rect.parentT == null || rect.parentT.go.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeFlag == value) return;
            activeFlag = value;
            Engine.SyncTree(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T t) return t;
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            if (typeof(Transform).IsAssignableFrom(typeof(T))) return (T)(Component)rect;
            T c = new T();
            Engine.Attach(this, c);
            return c;
        }

        // Active objects only, in the loaded scene and the kept ones.
        public static GameObject Find(string name)
        {
            // The whole name is compared, so a path with "/" finds nothing, unlike Unity, which
            // follows such a path down the hierarchy.
            foreach (GameObject o in Engine.objects)
                if (!o.destroyed && o.name == name && o.activeInHierarchy) return o;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null here, unlike Unity, which throws.
            foreach (GameObject o in Engine.objects)
                if (!o.destroyed && o.tag == tag && o.activeInHierarchy) return o;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, isOn, started;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go == null ? null : go.transform; } }
        public override string name { get { return go == null ? null : go.name; } set { if (go != null) go.name = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }

        // Calls the method on every script of this object and its children, private ones too.
        public void BroadcastMessage(string methodName)
        {
            foreach (GameObject o in Engine.Subtree(go))
                foreach (Component c in o.components.ToArray())
                    if (c is MonoBehaviour mb && !c.destroyed) Engine.CallByName(mb, methodName);
        }

        internal virtual void EngineAwake() { }
        internal virtual void EngineOn() { }
        internal virtual void EngineOff() { }
    }

    public class Behaviour : Component
    {
        bool enabledFlag = true;

        // Setting it on an active object calls OnEnable / OnDisable.
        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                Engine.Sync(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

        // Only coroutines started by name can be stopped by name; this project starts none that way.
        public void StopCoroutine(string methodName) { }

        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time); }

        public static void print(object message) { Debug.Log(message); }

        internal override void EngineAwake() { Engine.CallByName(this, "Awake"); }
        internal override void EngineOn() { Engine.CallByName(this, "OnEnable"); }
        internal override void EngineOff()
        {
            if (go == null || !go.activeInHierarchy) Engine.StopAllFor(this);
            Engine.CallByName(this, "OnDisable");
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal double resumeAt;   // scaled time
        internal long yieldFrame;   // resumes on a later frame only
        internal bool done;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
        public Vector3 localEulerAngles { get; set; }
        // No rotation math: the world angles mirror the local ones.
        public Vector3 eulerAngles { get { return localEulerAngles; } set { localEulerAngles = value; } }

        // Parent's position plus localPosition (no rotation or scale).
        public Vector3 position { get { return parentT == null ? localPosition : parentT.position + localPosition; } }

        public Transform parent { get { return parentT; } set { SetParent(value); } }

        // Keeps localPosition.
        public void SetParent(Transform p)
        {
            // Unity's SetParent(p) and parent setter keep the world position instead, changing
            // localPosition to do so.
            if (ReferenceEquals(p, parentT)) return;
            if (parentT != null) parentT.children.Remove(this);
            parentT = p;
            if (p != null) p.children.Add(this);
            Engine.SyncTree(go);
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new IndexOutOfRangeException("Transform child out of bounds");
            return children[index];
        }

        /// <summary>
        /// A root transform throws here, unlike Unity, which gives its index among the scene's root
        /// objects.
        /// </summary>
        public int GetSiblingIndex() { return parentT.children.IndexOf(this); }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            // Plain localPosition here, with no anchors or pivot, unlike Unity, where
            // anchoredPosition is measured from the anchor reference point.
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
        public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }
    }
}
