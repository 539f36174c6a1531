// Part of the stand-in for the Unity engine: the frame loop, script messages, coroutines,
// Instantiate and Destroy, and the host API with which a start program or a test drives the engine
// (build objects, set input and screen, step frames).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Component> ticking = new List<Component>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>Set by Application.Quit: the host's loop ends.</summary>
        public static bool quitRequested;

        /// <summary>Where log lines are written (the console by default).</summary>
        public static Action<string> logWriter = Console.WriteLine;

        /// <summary>A GameObject outside the scene (a prefab): no script message reaches it or its children.</summary>
        public static GameObject NewAsset(string name) { return new GameObject(name, true); }

        /// <summary>Clears the scene and the frame state, for a fresh start.</summary>
        public static void Reset()
        {
            foreach (GameObject g in roots.ToArray()) DestroyNow(g);
            roots.Clear();
            behaviours.Clear();
            ticking.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.frameCount = 0;
            Input.Clear();
            quitRequested = false;
            Handheld.played.Clear();
            Application.ClearLogCallbacks();
        }

        /// <summary>Runs one frame of the given length.</summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            MonoBehaviour[] now = behaviours.ToArray();
            foreach (MonoBehaviour b in now)
                if (Live(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            // Only Start and Update are sent as frame messages, unlike Unity, which also sends
            // FixedUpdate, LateUpdate and OnGUI, so a script that relies on those never runs them
            // here.
            foreach (MonoBehaviour b in now)
                if (Live(b) && b.started) Call(b, "Update", null);
            foreach (Component c in ticking.ToArray())
                if (!c.destroyed && c.gameObject.inScene && c.gameObject.activeInHierarchy)
                {
                    try { ((ITicking)c).Tick(deltaTime); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            RunCoroutines();
            foreach (var d in destroyQueue.ToArray())
                if (d.Value <= Time.time)
                {
                    destroyQueue.Remove(d);
                    DestroyNow(d.Key);
                }
            Input.EndFrame();
        }

        /// <summary>Runs frames of the given length until the given game time has passed.</summary>
        public static void Run(float seconds, float deltaTime)
        {
            float end = Time.time + seconds;
            while (Time.time < end - 1e-4f && !quitRequested) Step(deltaTime);
        }

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        public static void SetMouse(Vector3 position) { Input.mousePosition = position; }

        public static void MouseDown(int button) { Input.Press(button); }

        public static void MouseUp(int button) { Input.Release(button); }

        public static void KeyDown(KeyCode key) { Input.KeyPress(key); }

        public static void KeyUp(KeyCode key) { Input.KeyRelease(key); }

        /// <summary>Every GameObject of the scene, depth first.</summary>
        public static List<GameObject> AllSceneObjects()
        {
            var list = new List<GameObject>();
            foreach (GameObject r in roots.ToArray()) AddTree(r, list);
            return list;
        }

        static void AddTree(GameObject g, List<GameObject> list)
        {
            list.Add(g);
            foreach (Transform c in g.transform.children.ToArray()) AddTree(c.gameObject, list);
        }

        /// <summary>The scene object with this name (active or not), or a path such as "Canvas/soundimg".</summary>
        public static GameObject FindAny(string path)
        {
            string[] parts = path.Split(new[] { '/' }, 2);
            foreach (GameObject g in AllSceneObjects())
                if (g.name == parts[0])
                {
                    if (parts.Length == 1) return g;
                    Transform t = g.transform.Find(parts[1]);
                    if (t != null) return t.gameObject;
                }
            return null;
        }

        static bool Live(MonoBehaviour b)
        {
            return !b.destroyed && b.enabled && b.gameObject.inScene && b.gameObject.activeInHierarchy;
        }

        internal static void Added(Component c)
        {
            if (c is ITicking) ticking.Add(c);
            var b = c as MonoBehaviour;
            if (b == null) return;
            behaviours.Add(b);
            if (c.gameObject.inScene && c.gameObject.activeInHierarchy) Wake(b);
        }

        static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake", null);
            }
            // OnEnable is never sent: only the flag is set, so that a later Sleep sends OnDisable.
            // Unity calls OnEnable right after Awake and each time the script or its object
            // becomes active again.
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) b.enableCalled = true;
        }

        static void Sleep(MonoBehaviour b)
        {
            if (b.enableCalled)
            {
                b.enableCalled = false;
                Call(b, "OnDisable", null);
            }
        }

        internal static void ActivationChanged(GameObject g, bool was)
        {
            if (!g.inScene) return;
            bool now = g.activeInHierarchy;
            if (!was && now) WakeTree(g);
            else if (was && !now) SleepTree(g);
        }

        static void WakeTree(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            foreach (Component c in g.components.ToArray())
                if (c is MonoBehaviour b && !b.destroyed) Wake(b);
            foreach (Transform c in g.transform.children.ToArray()) WakeTree(c.gameObject);
        }

        static void SleepTree(GameObject g)
        {
            foreach (Component c in g.components.ToArray())
                if (c is MonoBehaviour b)
                {
                    Sleep(b);
                    StopCoroutines(b, null);
                }
            foreach (Transform c in g.transform.children.ToArray()) SleepTree(c.gameObject);
        }

        internal static void QueueDestroy(Object o, float when) { destroyQueue.Add(new KeyValuePair<Object, float>(o, when)); }

        internal static void DestroyNow(Object o)
        {
            if (o == null) return;
            if (o is GameObject g)
            {
                foreach (Transform c in g.transform.children.ToArray()) DestroyNow(c.gameObject);
                foreach (Component c in g.components.ToArray()) DestroyComponent(c);
                if (g.transform.parentT != null) g.transform.parentT.children.Remove(g.transform);
                roots.Remove(g);
                g.destroyed = true;
            }
            else if (o is Component c && !(c is Transform)) DestroyComponent(c);
            else o.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour b)
            {
                Sleep(b);
                StopCoroutines(b, null);
                if (b.awoken) Call(b, "OnDestroy", null);
                behaviours.Remove(b);
            }
            ticking.Remove(c);
            if (!(c is Transform)) c.gameObject.components.Remove(c);
            c.destroyed = true;
        }

        // ---- messages ----

        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            string key = type.FullName + ":" + name + ":" + args;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == args) { found = m; break; }
            methods[key] = found;
            return found;
        }

        /// <summary>Calls a script message; an exception is logged and the frame goes on.</summary>
        static bool Call(MonoBehaviour b, string name, object arg)
        {
            MethodInfo m = null;
            if (arg != null)
            {
                m = FindMethod(b.GetType(), name, 1);
                if (m != null && !m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)) m = null;
            }
            object[] args = null;
            if (m != null) args = new[] { arg };
            else
            {
                m = FindMethod(b.GetType(), name, 0);
                if (m == null && arg == null)
                {
                    m = FindMethod(b.GetType(), name, 1);
                    if (m != null) args = new object[] { m.GetParameters()[0].ParameterType.IsValueType ? Activator.CreateInstance(m.GetParameters()[0].ParameterType) : null };
                }
            }
            if (m == null) return false;
            try
            {
                object r = m.Invoke(b, args);
                if (r is IEnumerator e && (name == "Start")) StartCoroutine(b, e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            return true;
        }

        internal static bool Send(GameObject g, string name, object arg)
        {
            if (!g.activeInHierarchy) return false;
            bool any = false;
            foreach (Component c in g.components.ToArray())
                if (c is MonoBehaviour b && !b.destroyed) any |= Call(b, name, arg);
            return any;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            if (routine == null) { co.done = true; return co; }
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                co.done = true;
                return co;
            }
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (c.owner == (object)owner && (routine == null || c.routine == routine)) c.done = true;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.done && (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)) c.done = true;
                if (c.done) { coroutines.Remove(c); continue; }
                if (Ready(c)) Advance(c);
                if (c.done) coroutines.Remove(c);
            }
        }

        static bool Ready(Coroutine c)
        {
            object w = c.waitFor;
            if (Time.frameCount <= c.waitFrame) return false;
            if (w is WaitForSeconds) return Time.time >= c.waitUntil - 1e-5f;
            if (w is CustomYieldInstruction y) return !y.keepWaiting;
            if (w is Coroutine other) return other.done;
            return true;
        }

        static void Advance(Coroutine c)
        {
            c.waitFor = null;
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    c.done = true;
                    return;
                }
                if (c.done) return;
                if (!more) { c.stack.Pop(); continue; }
                object cur = top.Current;
                if (cur is IEnumerator nested && !(cur is CustomYieldInstruction)) { c.stack.Push(nested); continue; }
                c.waitFor = cur;
                c.waitFrame = Time.frameCount;
                if (cur is WaitForSeconds ws) c.waitUntil = Time.time + ws.seconds;
                return;
            }
            c.done = true;
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, Action<Transform> place)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is ScriptableObject so) return so.CloneShallow();
            // Any other Object, such as an AudioClip, comes back as the same instance, unlike
            // Unity, whose Instantiate returns a new copy of it.
            if (!(original is GameObject) && !(original is Component)) return original;
            GameObject src = original is Component oc ? oc.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(src, map);
            copy.name = src.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
            if (parent != null) copy.transform.SetParent(parent, worldPositionStays);
            copy.isAsset = false;
            if (parent == null) roots.Add(copy);
            place?.Invoke(copy.transform);
            foreach (var pair in map)
                if (pair.Value is Component c)
                {
                    if (c is ITicking) ticking.Add(c);
                    if (c is MonoBehaviour b) behaviours.Add(b);
                }
            if (copy.activeInHierarchy) WakeTree(copy);
            return original is Component ? map[original] : copy;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name, true);
            g.activeField = src.activeField;
            g.tag = src.tag;
            if (src.transform is RectTransform) g.UseRectTransform();
            map[src] = g;
            map[src.transform] = g.transform;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.gameObject = g;
                g.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in src.transform.children)
            {
                if (child.destroyed) continue;
                GameObject cg = CloneTree(child.gameObject, map);
                cg.transform.parentT = g.transform;
                g.transform.children.Add(cg.transform);
            }
            return g;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            if (from is Animator a) ((Animator)to).CopyStates(a);
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            if (v is Array arr)
            {
                var n = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) n.SetValue(Remap(arr.GetValue(i), map), i);
                return n;
            }
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var n = (IList)Activator.CreateInstance(v.GetType());
                foreach (object e in list) n.Add(Remap(e, map));
                return n;
            }
            // A field that holds a plain serializable class instance is not copied but stays
            // shared between the original and the clone, unlike Unity, which deep-copies
            // serialized nested classes.
            return v;
        }
    }

    /// <summary>An engine component that the frame loop advances (audio, animator).</summary>
    internal interface ITicking
    {
        void Tick(float deltaTime);
    }
}
