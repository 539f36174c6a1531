// Part of the stand-in for the Unity engine: the assets the project's scripts (src/*.cs) load:
// Texture2D, Sprite, AssetBundle, Resources, and the loader of the stand-in's prefab format
// (Prefab.Parse). Written from what those scripts call, not from Unity's source; only those
// members are here.
//
// Assets are blank: a texture has only a name and the size read from its image header, a
// sprite only a name. A prefab (the main asset of a bundle, or a
// Resources/<path>.json file) is one JSON object per GameObject:
//
//   { "name": "root", "active": true, "position": [0,0,0], "rotation": [0,90,0], "scale": [1,1,1],
//     "components": [ { "type": "AudioSource", "clip": { "clip": "song", "length": 3.5 } },
//                     { "type": "BoxCollider", "size": [1,1,1], "center": [0,0,0] },
//                     { "type": "Animator", "states": [ { "name": "idle",
//                         "behaviours": [ { "type": "absound", "music": { "clip": "a", "length": 2 } } ] } ] },
//                     { "type": "SomeScript", "target": "model1/m", "speed": 2 } ],
//     "children": [ { "name": "model1", "children": [ { "name": "m" } ] } ] }
//
// A prefab is an asset, not a scene object: its root comes from EngineHost.NewAsset, so none of
// its scripts get messages until a script copies it into the scene with Object.Instantiate.
// Mistakes in a prefab file (a field the class does not have, a value of the wrong kind, a path
// that names no object) throw a FormatException naming the place; a component class that does
// not exist is logged and left out, as Unity does with a missing script.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>A blank texture: a name and a size.</summary>
    public class Texture2D : Object
    {
        private readonly int w;
        private readonly int h;

        public Texture2D(int width, int height)
        {
            w = width;
            h = height;
        }

        public int width
        {
            get { return w; }
        }

        public int height
        {
            get { return h; }
        }

        /// <summary>
        /// A texture of the size in the image header of a PNG, JPEG or GIF; any other data gives
        /// 8x8, the size of Unity's "not an image" texture.
        /// </summary>
        internal static Texture2D FromImageBytes(byte[] data, string name)
        {
            int width, height;
            if (!ImageHeader.TryGetSize(data, out width, out height))
            {
                width = 8;
                height = 8;
            }
            Texture2D t = new Texture2D(width, height);
            t.name = name ?? "";
            return t;
        }
    }

    /// <summary>Reads the pixel size from the header of a PNG, JPEG or GIF file.</summary>
    internal static class ImageHeader
    {
        public static bool TryGetSize(byte[] b, out int width, out int height)
        {
            width = 0;
            height = 0;
            if (b == null)
            {
                return false;
            }
            // PNG: 8-byte signature, then the IHDR chunk: length, "IHDR", width, height (big-endian).
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G'
                && b[12] == 'I' && b[13] == 'H' && b[14] == 'D' && b[15] == 'R')
            {
                width = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                height = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
                return true;
            }
            // GIF: "GIF87a" or "GIF89a", then the logical screen width and height (little-endian).
            if (b.Length >= 10 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F' && b[3] == '8'
                && (b[4] == '7' || b[4] == '9') && b[5] == 'a')
            {
                width = b[6] | (b[7] << 8);
                height = b[8] | (b[9] << 8);
                return true;
            }
            // JPEG: SOI, then segments up to a start-of-frame marker, which holds height and width.
            if (b.Length >= 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                int i = 2;
                while (i + 3 < b.Length)
                {
                    if (b[i] != 0xFF)
                    {
                        i++;
                        continue;
                    }
                    int marker = b[i + 1];
                    if (marker == 0xFF)
                    {
                        i++;
                        continue;
                    }
                    if (marker == 0x01 || (marker >= 0xD0 && marker <= 0xD8))
                    {
                        i += 2;
                        continue;
                    }
                    if (marker == 0xDA || marker == 0xD9)
                    {
                        return false;
                    }
                    int length = (b[i + 2] << 8) | b[i + 3];
                    bool frame = marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC;
                    if (frame)
                    {
                        if (i + 8 >= b.Length)
                        {
                            return false;
                        }
                        height = (b[i + 5] << 8) | b[i + 6];
                        width = (b[i + 7] << 8) | b[i + 8];
                        return true;
                    }
                    i += 2 + length;
                }
            }
            return false;
        }
    }

    /// <summary>A blank sprite: a name.</summary>
    public class Sprite : Object
    {
        public Sprite()
        {
        }

        /// <summary>A blank sprite of that name.</summary>
        public Sprite(string name)
        {
            this.name = name;
        }

        /// <summary>A sprite cut from the texture; it takes the texture's name.</summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            if (texture == null)
            {
                throw new ArgumentNullException("texture");
            }
            // rect and pivot are ignored in this stub; in Unity they set the sprite's area of the
            // texture and its pivot point.
            return new Sprite(texture.name);
        }
    }

    /// <summary>A downloaded bundle: one prefab, its main asset.</summary>
    public class AssetBundle : Object
    {
        private Object main;

        /// <summary>The prefab GameObject the bundle holds (an asset: Instantiate it).</summary>
        public Object mainAsset
        {
            get { return main; }
        }

        /// <summary>
        /// Frees the bundle. With true the prefab it loaded is destroyed as well; copies made
        /// with Instantiate stay either way.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects && main != null)
            {
                Object.Destroy(main);
            }
        }

        /// <summary>
        /// The bundle in data: prefab JSON text in UTF-8. Null, with the reason in why, when the
        /// data is not one (not JSON, or a mistake in the prefab).
        /// </summary>
        internal static AssetBundle FromBytes(byte[] data, string name, out string why)
        {
            why = null;
            if (data == null || data.Length == 0)
            {
                why = "it is empty";
                return null;
            }
            int start = (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF) ? 3 : 0;
            string json = Encoding.UTF8.GetString(data, start, data.Length - start);
            if (!json.TrimStart().StartsWith("{", StringComparison.Ordinal))
            {
                why = "it is not a bundle (the stand-in's bundles are prefab JSON)";
                return null;
            }
            GameObject prefab;
            try
            {
                prefab = Prefab.Parse(json, name);
            }
            catch (JsonException e)
            {
                why = "it is not valid JSON (" + e.Message + ")";
                return null;
            }
            catch (FormatException e)
            {
                why = e.Message;
                return null;
            }
            AssetBundle bundle = new AssetBundle();
            bundle.name = name ?? "";
            bundle.main = prefab;
            return bundle;
        }
    }

    /// <summary>
    /// The project's Resources folder, copied beside the program: &lt;base&gt;/Resources/&lt;path&gt;.json
    /// is a prefab; asked for a Sprite, any file &lt;path&gt;.* is a blank sprite of that name.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>The prefab at path, or null when there is none.</summary>
        public static Object Load(string path)
        {
            // Unity's Resources.Load(path) returns an asset of any type found at the path; this
            // stub looks only for a prefab JSON file there.
            return Load(path, typeof(Object));
        }

        /// <summary>The asset at path of that type (a prefab GameObject or a Sprite), or null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            Type type = systemTypeInstance ?? typeof(Object);
            bool sprite = type == typeof(Sprite);
            // In this stub, any type other than Sprite, or a type that a GameObject can be
            // assigned to, gives null. Unity also loads other asset types, such as Texture2D or
            // AudioClip.
            if (!sprite && !type.IsAssignableFrom(typeof(GameObject)))
            {
                return null;
            }

            string key = (sprite ? "sprite:" : "prefab:") + path;
            Object cached;
            if (loaded.TryGetValue(key, out cached) && cached != null)
            {
                return cached;
            }

            string file = Path.Combine(Folder(), path.Replace('/', Path.DirectorySeparatorChar));
            string dir = Path.GetDirectoryName(file);
            string leaf = Path.GetFileName(file);
            Object asset = null;
            if (sprite)
            {
                if (leaf.Length > 0 && Directory.Exists(dir))
                {
                    foreach (string f in Directory.GetFiles(dir, leaf + ".*"))
                    {
                        if (Path.GetFileNameWithoutExtension(f) == leaf)
                        {
                            asset = new Sprite(leaf);
                            break;
                        }
                    }
                }
            }
            else if (File.Exists(file + ".json"))
            {
                asset = Prefab.Parse(File.ReadAllText(file + ".json"), leaf);
            }

            if (asset != null)
            {
                loaded[key] = asset;
            }
            return asset;
        }

        private static string Folder()
        {
            return Path.Combine(AppContext.BaseDirectory, "Resources");
        }
    }

    /// <summary>Builds a prefab (an asset GameObject tree) from the stand-in's prefab JSON.</summary>
    public static class Prefab
    {
        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        private static bool referencesLoaded;

        /// <summary>The prefab the JSON describes, with the root's name when the JSON gives none.
        /// Throws FormatException for a mistake in it.</summary>
        internal static GameObject Parse(string json, string defaultName)
        {
            JsonDocumentOptions options = new JsonDocumentOptions();
            options.CommentHandling = JsonCommentHandling.Skip;
            options.AllowTrailingCommas = true;
            using (JsonDocument doc = JsonDocument.Parse(json, options))
            {
                JsonElement top = doc.RootElement;
                if (top.ValueKind != JsonValueKind.Object)
                {
                    throw new FormatException("prefab: the JSON must be one object (the root GameObject)");
                }
                string name = NameOf(top, string.IsNullOrEmpty(defaultName) ? "GameObject" : defaultName, "prefab");
                Builder builder = new Builder();
                GameObject root = EngineHost.NewAsset(name);
                builder.root = root;
                builder.prefabName = name;
                builder.Fill(root, top, "");
                builder.ResolveReferences();
                return root;
            }
        }

        private static string NameOf(JsonElement o, string fallback, string where)
        {
            JsonElement n;
            if (!o.TryGetProperty("name", out n))
            {
                return fallback;
            }
            if (n.ValueKind != JsonValueKind.String)
            {
                throw new FormatException(where + ": \"name\" must be a string");
            }
            return n.GetString();
        }

        /// <summary>The class with that simple name (or full name) accepted by ok, or null.</summary>
        private static Type FindType(string name, Func<Type, bool> ok)
        {
            Type found;
            if (types.TryGetValue(name, out found) && ok(found))
            {
                return found;
            }
            found = Search(name, ok);
            if (found == null && !referencesLoaded)
            {
                referencesLoaded = true;
                LoadReferencedAssemblies();
                found = Search(name, ok);
            }
            if (found != null)
            {
                types[name] = found;
            }
            return found;
        }

        private static Type Search(string name, Func<Type, bool> ok)
        {
            bool full = name.IndexOf('.') >= 0;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type t in TypesOf(assembly))
                {
                    if (t != null && (full ? t.FullName == name : t.Name == name)
                        && !t.IsAbstract && !t.ContainsGenericParameters && ok(t))
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        private static Type[] TypesOf(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types;
            }
        }

        /// <summary>Loads the assemblies that the loaded ones reference (a game assembly not yet used).</summary>
        private static void LoadReferencedAssemblies()
        {
            HashSet<string> have = new HashSet<string>();
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                have.Add(a.GetName().Name);
            }
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (AssemblyName r in a.GetReferencedAssemblies())
                {
                    if (have.Add(r.Name))
                    {
                        try
                        {
                            Assembly.Load(r);
                        }
                        catch (Exception)
                        {
                            // not there: its types are not needed
                        }
                    }
                }
            }
        }

        private static bool IsComponent(Type t)
        {
            return typeof(Component).IsAssignableFrom(t);
        }

        private static bool IsBehaviour(Type t)
        {
            return typeof(StateMachineBehaviour).IsAssignableFrom(t);
        }

        /// <summary>A field or property whose value is a path in the tree, set once the tree is built.</summary>
        private sealed class Pending
        {
            public object target;
            public MemberInfo member;
            public Type type;
            public JsonElement value;
            public string where;
        }

        private sealed class Builder
        {
            public GameObject root;
            public string prefabName;
            private readonly List<Pending> pending = new List<Pending>();

            public void Fill(GameObject go, JsonElement o, string path)
            {
                string where = "prefab '" + prefabName + "', object '" + (path.Length == 0 ? go.name : path) + "'";
                bool active = true;
                JsonElement components = default(JsonElement);
                JsonElement children = default(JsonElement);
                bool hasComponents = false;
                bool hasChildren = false;
                foreach (JsonProperty p in o.EnumerateObject())
                {
                    switch (p.Name)
                    {
                        case "name":
                            break;
                        case "active":
                            active = (bool)Convert(typeof(bool), p.Value, where + ", active");
                            break;
                        case "position":
                            go.transform.localPosition = (Vector3)Convert(typeof(Vector3), p.Value, where + ", position");
                            break;
                        case "rotation":
                            go.transform.localEulerAngles = (Vector3)Convert(typeof(Vector3), p.Value, where + ", rotation");
                            break;
                        case "scale":
                            go.transform.localScale = (Vector3)Convert(typeof(Vector3), p.Value, where + ", scale");
                            break;
                        case "components":
                            components = p.Value;
                            hasComponents = true;
                            break;
                        case "children":
                            children = p.Value;
                            hasChildren = true;
                            break;
                        default:
                            throw new FormatException(where + ": unknown key \"" + p.Name + "\" (a GameObject takes name, active, position, rotation, scale, components, children)");
                    }
                }

                if (hasComponents)
                {
                    foreach (JsonElement c in ArrayOf(components, where + ", components"))
                    {
                        AddComponent(go, c, where);
                    }
                }

                if (hasChildren)
                {
                    foreach (JsonElement c in ArrayOf(children, where + ", children"))
                    {
                        if (c.ValueKind != JsonValueKind.Object)
                        {
                            throw new FormatException(where + ": each child must be an object");
                        }
                        GameObject child = new GameObject(NameOf(c, "GameObject", where));
                        // Under the asset at once: out of the scene before it has any component.
                        child.transform.SetParent(go.transform, false);
                        Fill(child, c, path.Length == 0 ? child.name : path + "/" + child.name);
                    }
                }

                if (!active)
                {
                    go.SetActive(false);
                }
            }

            private void AddComponent(GameObject go, JsonElement c, string where)
            {
                string typeName = TypeName(c, where);
                Type type = FindType(typeName, IsComponent);
                if (type == null)
                {
                    Debug.Log("The referenced script (" + typeName + ") on this Behaviour (" + where + ") is missing!");
                    return;
                }
                Component component;
                if (typeof(Transform).IsAssignableFrom(type) && type.IsInstanceOfType(go.transform))
                {
                    component = go.transform;
                }
                else
                {
                    component = go.AddComponent(type);
                }
                string at = where + ", " + type.Name;
                foreach (JsonProperty p in c.EnumerateObject())
                {
                    if (p.Name == "type")
                    {
                        continue;
                    }
                    if (p.Name == "states" && component is Animator)
                    {
                        AddStates((Animator)component, p.Value, at);
                        continue;
                    }
                    SetMember(component, p.Name, p.Value, at);
                }
            }

            private void AddStates(Animator animator, JsonElement states, string where)
            {
                foreach (JsonElement s in ArrayOf(states, where + ", states"))
                {
                    if (s.ValueKind != JsonValueKind.Object)
                    {
                        throw new FormatException(where + ": each state must be an object");
                    }
                    AnimatorState state = new AnimatorState();
                    if (state.behaviours == null)
                    {
                        state.behaviours = new List<StateMachineBehaviour>();
                    }
                    string at = where + ", state " + NameOf(s, "?", where);
                    foreach (JsonProperty p in s.EnumerateObject())
                    {
                        if (p.Name == "behaviours")
                        {
                            foreach (JsonElement b in ArrayOf(p.Value, at + ", behaviours"))
                            {
                                StateMachineBehaviour behaviour = MakeBehaviour(b, at);
                                if (behaviour != null)
                                {
                                    state.behaviours.Add(behaviour);
                                }
                            }
                        }
                        else
                        {
                            SetMember(state, p.Name, p.Value, at);
                        }
                    }
                    animator.states.Add(state);
                }
            }

            private StateMachineBehaviour MakeBehaviour(JsonElement b, string where)
            {
                string typeName = TypeName(b, where);
                Type type = FindType(typeName, IsBehaviour);
                if (type == null)
                {
                    Debug.Log("The referenced script (" + typeName + ") on this Behaviour (" + where + ") is missing!");
                    return null;
                }
                StateMachineBehaviour behaviour = (StateMachineBehaviour)ScriptableObject.CreateInstance(type);
                string at = where + ", " + type.Name;
                foreach (JsonProperty p in b.EnumerateObject())
                {
                    if (p.Name != "type")
                    {
                        SetMember(behaviour, p.Name, p.Value, at);
                    }
                }
                return behaviour;
            }

            private static string TypeName(JsonElement c, string where)
            {
                JsonElement t;
                if (c.ValueKind != JsonValueKind.Object || !c.TryGetProperty("type", out t) || t.ValueKind != JsonValueKind.String)
                {
                    throw new FormatException(where + ": a component must be an object with a \"type\" string");
                }
                return t.GetString();
            }

            private void SetMember(object target, string key, JsonElement value, string where)
            {
                Type memberType;
                MemberInfo member = FindMember(target.GetType(), key, out memberType);
                string at = where + ", " + key;
                if (member == null)
                {
                    throw new FormatException(where + ": " + target.GetType().Name + " has no field \"" + key + "\"");
                }
                if (NeedsTree(memberType))
                {
                    Pending p = new Pending();
                    p.target = target;
                    p.member = member;
                    p.type = memberType;
                    p.value = value;
                    p.where = at;
                    pending.Add(p);
                }
                else
                {
                    Assign(target, member, Convert(memberType, value, at));
                }
            }

            public void ResolveReferences()
            {
                foreach (Pending p in pending)
                {
                    Assign(p.target, p.member, Convert(p.type, p.value, p.where));
                }
                pending.Clear();
            }

            private static void Assign(object target, MemberInfo member, object value)
            {
                FieldInfo f = member as FieldInfo;
                if (f != null)
                {
                    f.SetValue(target, value);
                }
                else
                {
                    ((PropertyInfo)member).SetValue(target, value);
                }
            }

            /// <summary>An instance field (public or private, on the type or a base), else a settable property.</summary>
            private static MemberInfo FindMember(Type type, string name, out Type memberType)
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                for (Type t = type; t != null; t = t.BaseType)
                {
                    FieldInfo f = t.GetField(name, flags);
                    if (f != null)
                    {
                        memberType = f.FieldType;
                        return f;
                    }
                }
                for (Type t = type; t != null; t = t.BaseType)
                {
                    PropertyInfo p = t.GetProperty(name, flags);
                    if (p != null && p.CanWrite && p.GetIndexParameters().Length == 0)
                    {
                        memberType = p.PropertyType;
                        return p;
                    }
                }
                memberType = null;
                return null;
            }

            private static bool IsReference(Type t)
            {
                return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t);
            }

            private static bool NeedsTree(Type t)
            {
                Type element = ElementType(t);
                return IsReference(t) || (element != null && IsReference(element));
            }

            /// <summary>The element type of T[] or List&lt;T&gt;, else null.</summary>
            private static Type ElementType(Type t)
            {
                if (t.IsArray)
                {
                    return t.GetElementType();
                }
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                {
                    return t.GetGenericArguments()[0];
                }
                return null;
            }

            private object Convert(Type t, JsonElement v, string where)
            {
                if (v.ValueKind == JsonValueKind.Null)
                {
                    if (t.IsValueType)
                    {
                        throw new FormatException(where + ": null is not a " + t.Name);
                    }
                    return null;
                }
                if (t == typeof(string))
                {
                    if (v.ValueKind == JsonValueKind.String)
                    {
                        return v.GetString();
                    }
                    if (v.ValueKind == JsonValueKind.Number || v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.False)
                    {
                        return v.GetRawText();
                    }
                    throw Wrong(where, t, v);
                }
                if (t == typeof(bool))
                {
                    if (v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.False)
                    {
                        return v.GetBoolean();
                    }
                    bool b;
                    if (v.ValueKind == JsonValueKind.String && bool.TryParse(v.GetString(), out b))
                    {
                        return b;
                    }
                    throw Wrong(where, t, v);
                }
                if (t.IsEnum)
                {
                    if (v.ValueKind == JsonValueKind.String)
                    {
                        object e;
                        if (Enum.TryParse(t, v.GetString(), true, out e))
                        {
                            return e;
                        }
                        throw new FormatException(where + ": " + t.Name + " has no value \"" + v.GetString() + "\"");
                    }
                    long n;
                    if (v.ValueKind == JsonValueKind.Number && v.TryGetInt64(out n))
                    {
                        return Enum.ToObject(t, n);
                    }
                    throw Wrong(where, t, v);
                }
                if (t.IsPrimitive || t == typeof(decimal))
                {
                    return Number(t, v, where);
                }
                if (t == typeof(Vector3))
                {
                    float[] a = Floats(v, 2, 3, where);
                    return new Vector3(a[0], a[1], a.Length > 2 ? a[2] : 0f);
                }
                if (t == typeof(Vector2))
                {
                    float[] a = Floats(v, 2, 2, where);
                    return new Vector2(a[0], a[1]);
                }
                if (t == typeof(Quaternion))
                {
                    float[] a = Floats(v, 3, 3, where);
                    return Quaternion.Euler(a[0], a[1], a[2]);
                }
                if (t == typeof(AudioClip))
                {
                    if (v.ValueKind == JsonValueKind.String)
                    {
                        return new AudioClip(v.GetString(), 0f);
                    }
                    if (v.ValueKind == JsonValueKind.Object)
                    {
                        string clip = null;
                        float length = 0f;
                        foreach (JsonProperty p in v.EnumerateObject())
                        {
                            if (p.Name == "clip")
                            {
                                clip = (string)Convert(typeof(string), p.Value, where + ", clip");
                            }
                            else if (p.Name == "length")
                            {
                                length = (float)Number(typeof(float), p.Value, where + ", length");
                            }
                            else
                            {
                                throw new FormatException(where + ": an AudioClip takes {\"clip\": name, \"length\": seconds}, not \"" + p.Name + "\"");
                            }
                        }
                        if (clip == null)
                        {
                            throw new FormatException(where + ": an AudioClip needs \"clip\" (its name)");
                        }
                        return new AudioClip(clip, length);
                    }
                    throw Wrong(where, t, v);
                }
                if (t == typeof(Sprite))
                {
                    return new Sprite(Text(v, t, where));
                }
                if (t == typeof(Material))
                {
                    return new Material(Text(v, t, where));
                }
                if (t == typeof(Texture2D))
                {
                    Texture2D tex = new Texture2D(1, 1);
                    tex.name = Text(v, t, where);
                    return tex;
                }
                if (IsReference(t))
                {
                    GameObject go = Resolve(Text(v, t, where), where);
                    if (t == typeof(GameObject))
                    {
                        return go;
                    }
                    Component c = ComponentOf(go, t);
                    if (c == null)
                    {
                        throw new FormatException(where + ": '" + v.GetString() + "' has no " + t.Name);
                    }
                    return c;
                }
                Type element = ElementType(t);
                if (element != null)
                {
                    List<object> items = new List<object>();
                    int i = 0;
                    foreach (JsonElement e in ArrayOf(v, where))
                    {
                        items.Add(Convert(element, e, where + "[" + i + "]"));
                        i++;
                    }
                    if (t.IsArray)
                    {
                        Array array = Array.CreateInstance(element, items.Count);
                        for (int k = 0; k < items.Count; k++)
                        {
                            array.SetValue(items[k], k);
                        }
                        return array;
                    }
                    IList list = (IList)Activator.CreateInstance(t);
                    foreach (object item in items)
                    {
                        list.Add(item);
                    }
                    return list;
                }
                throw new FormatException(where + ": a field of type " + t.Name + " cannot be set from a prefab");
            }

            /// <summary>The object at a path from the prefab's root ("" is the root itself).</summary>
            private GameObject Resolve(string path, string where)
            {
                if (path.Length == 0)
                {
                    return root;
                }
                Transform found = root.transform.Find(path);
                if (found == null)
                {
                    throw new FormatException(where + ": no object at path '" + path + "' under the prefab's root");
                }
                return found.gameObject;
            }

            private static readonly MethodInfo getComponent = FindGetComponent();

            private static MethodInfo FindGetComponent()
            {
                foreach (MethodInfo m in typeof(GameObject).GetMethods(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (m.Name == "GetComponent" && m.IsGenericMethodDefinition && m.GetParameters().Length == 0)
                    {
                        return m;
                    }
                }
                return null;
            }

            private static Component ComponentOf(GameObject go, Type t)
            {
                if (t.IsInstanceOfType(go.transform))
                {
                    return go.transform;
                }
                return getComponent.MakeGenericMethod(t).Invoke(go, null) as Component;
            }

            private static object Number(Type t, JsonElement v, string where)
            {
                double d;
                if (v.ValueKind == JsonValueKind.Number)
                {
                    d = v.GetDouble();
                }
                else if (v.ValueKind != JsonValueKind.String
                    || !double.TryParse(v.GetString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                {
                    throw Wrong(where, t, v);
                }
                bool integral = t != typeof(float) && t != typeof(double) && t != typeof(decimal);
                if (integral && d != Math.Floor(d))
                {
                    throw new FormatException(where + ": " + t.Name + " needs a whole number, not " + v.GetRawText());
                }
                try
                {
                    return System.Convert.ChangeType(d, t, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    throw Wrong(where, t, v);
                }
            }

            private static float[] Floats(JsonElement v, int min, int max, string where)
            {
                if (v.ValueKind != JsonValueKind.Array || v.GetArrayLength() < min || v.GetArrayLength() > max)
                {
                    throw new FormatException(where + ": needs an array of " + (min == max ? min.ToString() : min + " or " + max) + " numbers, not " + v.GetRawText());
                }
                float[] a = new float[v.GetArrayLength()];
                int i = 0;
                foreach (JsonElement e in v.EnumerateArray())
                {
                    a[i] = (float)Number(typeof(float), e, where);
                    i++;
                }
                return a;
            }

            private static string Text(JsonElement v, Type t, string where)
            {
                if (v.ValueKind != JsonValueKind.String)
                {
                    throw Wrong(where, t, v);
                }
                return v.GetString();
            }

            private static JsonElement.ArrayEnumerator ArrayOf(JsonElement v, string where)
            {
                if (v.ValueKind != JsonValueKind.Array)
                {
                    throw new FormatException(where + ": needs an array, not " + v.GetRawText());
                }
                return v.EnumerateArray();
            }

            private static FormatException Wrong(string where, Type t, JsonElement v)
            {
                return new FormatException(where + ": " + v.GetRawText() + " cannot be a " + t.Name);
            }
        }
    }
}
