// Stand-in for the Unity engine, written for this project from what its scripts call.
// It is not Unity and holds no Unity code: the frame loop, scenes and the lifecycle the host drives,
// plus Time, Screen, Application, SceneManager, Debug, Random and Resources.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        const double Eps = 1e-5;

        internal static readonly List<GameObject> objects = new List<GameObject>();    // live, creation order
        internal static readonly List<Component> components = new List<Component>();  // live, creation order
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methodCache = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
        static int pendingLoad = -1;
        internal static bool building;
        internal static double scaledTime;
        internal static long frameCount;

        sealed class PendingInvoke { public MonoBehaviour owner; public string method; public double due; }

        public static bool Quit { get; internal set; }
        public static string SceneName { get; private set; }

        public static string PrefsFile
        {
            get { return PlayerPrefs.file; }
            set { PlayerPrefs.UseFile(value); }
        }

        public static IEnumerable<GameObject> Roots
        {
            get { return objects.Where(o => !o.destroyed && o.transform.parent == null).ToList(); }
        }

        public static void Reset()
        {
            foreach (GameObject o in objects) o.destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            objects.Clear();
            components.Clear();
            toDestroy.Clear();
            scenes.Clear();
            coroutines.Clear();
            invokes.Clear();
            DG.Tweening.ShortcutExtensions.tweens.Clear();
            pendingLoad = -1;
            building = false;
            Input.Reset();
            Quit = false;
            SceneName = null;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            scaledTime = 0;
            frameCount = 0;
            PlayerPrefs.Reset();
            Screen.sleepTimeout = Screen.DefaultSleepTimeout;
            AudioListener.pause = false;
            GoogleMobileAds.Api.RewardBasedVideoAd.ResetInstance();
            OneSignal.ResetStandIn();
        }

        public static void Seed(int seed) { Random.rng = new System.Random(seed); }

        public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

        public static void LoadScene(int index)
        {
            if (index < 0 || index >= scenes.Count)
            {
                Debug.LogError("Scene with build index: " + index + " couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            pendingLoad = index;
        }

        public static void LoadScene(string name)
        {
            int index = scenes.FindIndex(s => s.Key == name);
            if (index < 0)
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            pendingLoad = index;
        }

        public static void Touch(Vector2 screenPos) { Input.HostTouch(screenPos); }
        public static void PressKey(KeyCode k) { Input.HostKey(k); }

        public static void Frame(float dt)
        {
            frameCount++;
            Time.deltaTime = dt * Time.timeScale;
            scaledTime += Time.deltaTime;

            Component[] snapshot = components.ToArray();
            foreach (Component c in snapshot)
            {
                if (c is MonoBehaviour mb && !mb.destroyed && !mb.started && mb.isOn)
                {
                    mb.started = true;
                    CallByName(mb, "Start");
                }
            }
            // Only Start and Update are called by name each frame here, whereas Unity also calls
            // FixedUpdate, LateUpdate and its other frame messages.
            foreach (Component c in snapshot)
                if (c is MonoBehaviour mb && !mb.destroyed && mb.started && mb.isOn) CallByName(mb, "Update");

            DG.Tweening.ShortcutExtensions.Tick();
            RunInvokes();
            RunCoroutines();
            foreach (Component c in components.ToArray())
                if (c is Animator a && !a.destroyed) a.Tick();

            ProcessDestroys();
            if (pendingLoad >= 0)
            {
                DoLoad(pendingLoad);
                ProcessDestroys();
            }
            Input.EndFrame();
        }

        // ---- objects and lifecycle ----

        internal static void Attach(GameObject go, Component c)
        {
            c.go = go;
            go.components.Add(c);
            components.Add(c);
            Sync(c);
        }

        // Brings a component's Awake / OnEnable / OnDisable state in line with its object.
        internal static void Sync(Component c)
        {
            if (building || c.destroyed || c.go == null) return;
            if (c.go.activeInHierarchy && !c.awoken)
            {
                c.awoken = true;
                c.EngineAwake();
            }
            bool on = !c.destroyed && c.go.activeInHierarchy && (!(c is Behaviour b) || b.enabled);
            if (on && !c.isOn) { c.isOn = true; c.EngineOn(); }
            else if (!on && c.isOn) { c.isOn = false; c.EngineOff(); }
        }

        internal static void SyncTree(GameObject go)
        {
            if (building || go == null) return;
            List<Component> list = new List<Component>();
            foreach (GameObject o in Subtree(go)) list.AddRange(o.components);
            list.Sort((a, b) => a.id.CompareTo(b.id));
            foreach (Component c in list) Sync(c);
        }

        internal static List<GameObject> Subtree(GameObject go)
        {
            List<GameObject> list = new List<GameObject>();
            if (ReferenceEquals(go, null)) return list;
            list.Add(go);
            for (int i = 0; i < list.Count; i++)
                foreach (Transform t in list[i].transform.children) list.Add(t.go);
            return list;
        }

        internal static void MarkDestroy(Object obj)
        {
            if (!Object.IsNull(obj) && !toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        internal static void Keep(Object target)
        {
            GameObject go = target as GameObject;
            // A component passed here is ignored, whereas Unity keeps the root GameObject of that
            // component across loads.
            if (Object.IsNull(go)) return;
            if (go.transform.parent != null)
            {
                Debug.Log("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
                return;
            }
            go.keep = true;
        }

        static void ProcessDestroys()
        {
            while (toDestroy.Count > 0)
            {
                Object o = toDestroy[0];
                toDestroy.RemoveAt(0);
                if (o is GameObject go) DestroyNow(go);
                else if (o is Component c && !(c is Transform) && !c.destroyed)
                {
                    if (c.isOn) { c.isOn = false; c.EngineOff(); }
                    c.destroyed = true;
                    c.go.components.Remove(c);
                    components.Remove(c);
                }
            }
        }

        static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            List<GameObject> tree = Subtree(go);
            foreach (GameObject o in tree)
                foreach (Component c in o.components.ToArray())
                {
                    if (c.isOn && !c.destroyed) { c.isOn = false; c.EngineOff(); }
                    if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) CallByName(mb, "OnDestroy");
                }
            foreach (GameObject o in tree)
            {
                o.destroyed = true;
                foreach (Component c in o.components) c.destroyed = true;
            }
            Transform t = go.transform;
            if (t.parentT != null) { t.parentT.children.Remove(t); t.parentT = null; }
            objects.RemoveAll(x => x.destroyed);
            components.RemoveAll(x => x.destroyed);
        }

        static void DoLoad(int index)
        {
            pendingLoad = -1;
            foreach (GameObject root in Roots)
                if (!root.keep) DestroyNow(root);
            SceneName = scenes[index].Key;
            building = true;
            try { scenes[index].Value(); }
            finally { building = false; }
            foreach (Component c in components.ToArray()) Sync(c);
        }

        internal static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be cloned here, whereas Unity also accepts a component and
            // returns that component's copy on the cloned object.
            return (T)(Object)CloneTree(original as GameObject);
        }

        static GameObject CloneTree(GameObject src)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            bool wasBuilding = building;
            building = true;
            GameObject root;
            try
            {
                root = CloneObject(src, null, map);
                root.name = src.name + "(Clone)";
                foreach (KeyValuePair<Object, Object> pair in map)
                    if (pair.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)pair.Value, map);
            }
            finally { building = wasBuilding; }
            SyncTree(root);
            return root;
        }

        static GameObject CloneObject(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name);
            go.tag = src.tag;
            go.activeFlag = src.activeFlag;
            map[src] = go;
            Transform st = src.transform, ct = go.transform;
            map[st] = ct;
            ct.localPosition = st.localPosition;
            ct.localScale = st.localScale;
            ct.localEulerAngles = st.localEulerAngles;
            if (parent != null) { ct.parentT = parent; parent.children.Add(ct); }
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                Attach(go, cc);
                map[c] = cc;
            }
            foreach (Transform child in st.children) CloneObject(child.go, ct, map);
            return go;
        }

        // Fields are copied shallowly; references into the source tree point at the clone.
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            // Every instance field is copied here, private and unserialized ones included, and
            // lists or other reference objects end up shared with the source, whereas Unity copies
            // only serialized fields and gives the clone its own lists.
            for (Type t = src.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(src);
                    if (v is Object o && map.TryGetValue(o, out Object r)) v = r;
                    else if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
                    {
                        Array copy = (Array)arr.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object re)) copy.SetValue(re, i);
                        v = copy;
                    }
                    f.SetValue(dst, v);
                }
            }
        }

        // ---- scripts by name, coroutines, Invoke ----

        static MethodInfo FindMethod(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            if (methodCache.TryGetValue(key, out MethodInfo m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            methodCache[key] = m;
            return m;
        }

        internal static void CallByName(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return;
            try { m.Invoke(mb, null); }
            catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
        }

        internal static void LogException(Exception e) { Console.Error.WriteLine(e.ToString()); }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (owner.go == null || !owner.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            Step(co);
            if (!co.done) coroutines.Add(co);
            return co;
        }

        // Runs the coroutine up to its next wait; a yielded IEnumerator runs to its end first.
        static void Step(Coroutine co)
        {
            try
            {
                while (co.stack.Count > 0)
                {
                    IEnumerator top = co.stack.Peek();
                    if (!top.MoveNext()) { co.stack.Pop(); continue; }
                    object y = top.Current;
                    if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                    co.yieldFrame = frameCount;
                    // Any value other than WaitForSeconds or an IEnumerator resumes on the next
                    // frame; a yielded Coroutine is not waited for, whereas Unity waits for that
                    // coroutine to finish.
                    co.resumeAt = y is WaitForSeconds w ? scaledTime + w.seconds : double.NegativeInfinity;
                    return;
                }
            }
            catch (Exception e) { LogException(e); }
            co.done = true;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (Object.IsNull(co.owner) || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
                if (frameCount > co.yieldFrame && scaledTime + Eps >= co.resumeAt) Step(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void StopAllFor(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines)
                if (co.owner == owner) co.done = true;
            invokes.RemoveAll(i => ReferenceEquals(i.owner, owner));
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time)
        {
            invokes.Add(new PendingInvoke { owner = owner, method = method, due = scaledTime + time });
        }

        static void RunInvokes()
        {
            foreach (PendingInvoke p in invokes.ToArray())
            {
                if (scaledTime + Eps < p.due) continue;
                invokes.Remove(p);
                if (!Object.IsNull(p.owner) && p.owner.go.activeInHierarchy) CallByName(p.owner, p.method);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Screen
    {
        internal const int DefaultSleepTimeout = -2;   // the system setting
        public static int sleepTimeout { get; set; } = DefaultSleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum RuntimePlatform { OSXEditor, IPhonePlayer, Android }

    public static class Application
    {
        /// <summary>
        /// The platform is always Android here, whereas Unity reports the platform the player is
        /// actually running on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static void LoadLevel(string name) { Engine.LoadScene(name); }
        /// <summary>
        /// Only the Quit flag is set here for the host to read, whereas Unity's Application.Quit
        /// shuts the running player down.
        /// </summary>
        public static void Quit() { Engine.Quit = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message == null ? "Null" : message.ToString()); }
        /// <summary>
        /// Errors are written to the same stream as plain messages, with nothing marking them as
        /// errors, whereas Unity logs them at error level with a stack trace.
        /// </summary>
        public static void LogError(object message) { Console.Error.WriteLine(message == null ? "Null" : message.ToString()); }
    }

    public static class Random
    {
        internal static System.Random rng = new System.Random();

        // max excluded
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
        /// <summary>
        /// The result can equal min but never max here, whereas Unity's float overload can also
        /// return max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }

    public static class Resources
    {
        // Missing art is a blank placeholder sprite named after the path.
        public static Object Load(string path, Type systemTypeInstance)
        {
            // Every other type gives null here, and each call builds a new Sprite, whereas Unity
            // loads the asset stored at the path and returns null only when there is none.
            return systemTypeInstance == typeof(Sprite) ? new Sprite(path) : null;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
        public static void LoadScene(int sceneBuildIndex) { Engine.LoadScene(sceneBuildIndex); }
    }
}
