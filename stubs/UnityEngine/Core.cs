// Part of the stand-in for the Unity engine: objects, components, transforms, scripts and
// coroutines, written from what the project's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }


    public class Object
    {
        [NonSerialized] internal bool destroyed;
        [NonSerialized] string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool anull = ReferenceEquals(a, null) || a.destroyed;
            bool bnull = ReferenceEquals(b, null) || b.destroyed;
            if (anull || bnull) return anull && bnull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (obj != null) EngineHost.QueueDestroy(obj, Time.time + t);
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)EngineHost.Clone(original, null, false, null); }

        public static Object Instantiate(Object original) { return EngineHost.Clone(original, null, false, null); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return EngineHost.Clone(original, null, false, t => { t.position = position; t.rotation = rotation; });
        }
    }

    public class GameObject : Object
    {
        [NonSerialized] internal List<Component> components = new List<Component>();
        [NonSerialized] internal bool activeField = true;
        [NonSerialized] internal bool isAsset;
        [NonSerialized] Transform transformField;
        /// <summary>
        /// Any string is accepted here because tag is a plain field, unlike Unity, whose tag setter
        /// throws for a tag that is not defined in the project.
        /// </summary>
        public string tag = "Untagged";

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            transformField = new Transform();
            transformField.gameObject = this;
            components.Add(transformField);
            if (!asset) EngineHost.roots.Add(this);
        }

        public Transform transform { get { return transformField; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return activeField; } }

        public bool activeInHierarchy
        {
            get { return activeField && !destroyed && (transformField.parentT == null || transformField.parentT.gameObject.activeInHierarchy); }
        }

        internal bool inScene
        {
            get { return !destroyed && !transform.root.gameObject.isAsset; }
        }

        public void SetActive(bool value)
        {
            if (activeField == value) return;
            bool was = activeInHierarchy;
            activeField = value;
            EngineHost.ActivationChanged(this, was);
        }

        internal void UseRectTransform()
        {
            if (transformField is RectTransform) return;
            var old = transformField;
            var rt = new RectTransform();
            rt.gameObject = this;
            rt.localPosition = old.localPosition;
            rt.localRotation = old.localRotation;
            rt.localScale = old.localScale;
            rt.parentT = old.parentT;
            rt.children = old.children;
            foreach (Transform c in rt.children) c.parentT = rt;
            if (old.parentT != null) old.parentT.children[old.parentT.children.IndexOf(old)] = rt;
            components[components.IndexOf(old)] = rt;
            transformField = rt;
        }

        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform)) { UseRectTransform(); return transformField; }
            if (type == typeof(Transform)) return transformField;
            if (typeof(UI.Graphic).IsAssignableFrom(type) || type == typeof(Canvas) || typeof(UI.InputField).IsAssignableFrom(type)) UseRectTransform();
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            EngineHost.Added(c);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>()
        {
            Component c = GetComponent(typeof(T));
            return c == null ? default(T) : (T)(object)c;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components)
                if (!c.destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(this, includeInactive, list);
            return list.ToArray();
        }

        static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            list.AddRange(go.GetComponents<T>());
            foreach (Transform c in go.transform.children.ToArray()) Collect(c.gameObject, includeInactive, list);
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int i = path.IndexOf('/');
                string first = path.Substring(0, i);
                foreach (GameObject r in EngineHost.roots.ToArray())
                    if (r.name == first && r.activeInHierarchy)
                    {
                        Transform t = r.transform.Find(path.Substring(i + 1));
                        if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                return null;
            }
            foreach (GameObject r in EngineHost.roots.ToArray())
            {
                GameObject g = FindIn(r, name);
                if (g != null) return g;
            }
            return null;
        }

        static GameObject FindIn(GameObject go, string name)
        {
            if (!go.activeInHierarchy) return null;
            if (go.name == name) return go;
            foreach (Transform c in go.transform.children.ToArray())
            {
                GameObject g = FindIn(c.gameObject, name);
                if (g != null) return g;
            }
            return null;
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            go.AddComponent<MeshRenderer>().material = new Material("Default-Material");
            // Every primitive gets a BoxCollider and no MeshFilter here, unlike Unity, which also
            // adds a MeshFilter and picks the collider by shape: a sphere collider for Sphere, a
            // capsule collider for Capsule and Cylinder, and a mesh collider for Plane and Quad.
            go.AddComponent<BoxCollider>();
            return go;
        }

        public void SendMessage(string methodName, object value)
        {
            if (!EngineHost.Send(this, methodName, value))
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null); }

        public void BroadcastMessage(string methodName, object parameter)
        {
            if (!Broadcast(this, methodName, parameter))
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        static bool Broadcast(GameObject go, string methodName, object parameter)
        {
            bool any = EngineHost.Send(go, methodName, parameter);
            foreach (Transform c in go.transform.children.ToArray()) any |= Broadcast(c.gameObject, methodName, parameter);
            return any;
        }

        public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null); }

        public void SendMessageUpwards(string methodName, object value)
        {
            bool any = false;
            for (Transform t = transform; t != null; t = t.parentT) any |= EngineHost.Send(t.gameObject, methodName, value);
            if (!any)
                Debug.LogError("SendMessageUpwards " + methodName + " has no receiver!");
        }

        public override string ToString() { return name; }
    }

    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;

        public GameObject gameObject { get { return go; } internal set { go = value; } }

        public Transform transform { get { return go.transform; } }

        public override string name { get { return go.name; } set { go.name = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }

        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }

        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }

        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }

        public void BroadcastMessage(string methodName, object parameter) { go.BroadcastMessage(methodName, parameter); }

        public void SendMessageUpwards(string methodName) { go.SendMessageUpwards(methodName); }

        public void SendMessageUpwards(string methodName, object value) { go.SendMessageUpwards(methodName, value); }
    }

    public class Behaviour : Component
    {
        [SerializeField] bool m_Enabled = true;

        /// <summary>
        /// This property has only a getter, unlike Unity, where setting enabled turns the behaviour
        /// on or off; here m_Enabled keeps its serialized value.
        /// </summary>
        public bool enabled { get { return m_Enabled; } }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken;
        [NonSerialized] internal bool started;
        [NonSerialized] internal bool enableCalled;

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartCoroutine(this, routine); }

        public void StopAllCoroutines() { EngineHost.StopCoroutines(this, null); }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }

        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        internal ScriptableObject CloneShallow() { return (ScriptableObject)MemberwiseClone(); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }

        public bool MoveNext() { return keepWaiting; }

        public virtual void Reset() { }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waitFor;
        internal float waitUntil;
        internal int waitFrame;
        internal bool done;
    }

    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform parentT;
        [NonSerialized] internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent { get { return parentT; } set { SetParent(value); } }

        public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentT) return;
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            bool was = gameObject.activeInHierarchy && gameObject.inScene;
            if (parentT != null) parentT.children.Remove(this);
            else EngineHost.roots.Remove(gameObject);
            parentT = p;
            if (p != null) p.children.Add(this);
            else if (!gameObject.isAsset) EngineHost.roots.Add(gameObject);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            EngineHost.ActivationChanged(gameObject, was);
        }

        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children)
                    if (c.name == part && !c.destroyed) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
            set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
            set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

        public Vector3 lossyScale
        {
            get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentT == null ? v : parentT.TransformPoint(v);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = parentT == null ? p : parentT.InverseTransformPoint(p);
            v = Quaternion.Inverse(localRotation) * (v - localPosition);
            return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
        }

        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }

        public void Translate(Vector3 translation) { position = position + TransformDirection(translation); }

        public void LookAt(Transform target) { LookAt(target.position); }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.magnitude > 0f) rotation = Quaternion.LookRotation(d, Vector3.up);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100f, 100f);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);

        public Rect rect { get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); } }
    }

    public class Canvas : Behaviour { }
}
