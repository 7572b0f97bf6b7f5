// Stand-in for Unity's Resources folder: data files as TextAssets, prefabs from plain text prefab files,
// placeholder art. Files live in the "Resources" folder beside the game's assembly. Not Unity.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal string content = "";
        public string text { get { return content; } }
    }
    /// <summary>
    /// Sprite, RuntimeAnimatorController and AudioClip carry no data in this stub, unlike Unity's
    /// classes, which expose members such as a sprite's rect and texture or a clip's length.
    /// </summary>
    public class Sprite : Object { }
    public class RuntimeAnimatorController : Object { }
    public class AudioClip : Object { }

    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        /// <summary>
        /// Only .xml and .csv files load as TextAssets in this stub; Unity also imports .txt,
        /// .json, .bytes and other extensions as TextAssets.
        /// </summary>
        static readonly string[] TextExt = { ".xml", ".csv" };

        public static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type type)
        {
            string key = type.Name + ":" + path;
            if (cache.TryGetValue(key, out var hit)) return hit;
            Object result = null;
            string file = Path.Combine(Root, path);
            if (type.IsAssignableFrom(typeof(Sprite)) && File.Exists(file + ".png"))
                result = Host.Asset(typeof(Sprite), path);
            if (result == null && type.IsAssignableFrom(typeof(TextAsset)))
            {
                string f = TextExt.Select(e => file + e).FirstOrDefault(File.Exists);
                if (f != null) { var ta = new TextAsset { content = File.ReadAllText(f) }; ta.name = Path.GetFileName(path); ta.isAsset = true; result = ta; }
            }
            // When no file matches, a request whose type accepts GameObject, including plain
            // Load(path) for Object, gets a new GameObject named after the last path segment in
            // this stub, where Unity returns null.
            if (result == null && type.IsAssignableFrom(typeof(GameObject)))
                result = File.Exists(file + ".prefab") ? Prefab(path, File.ReadAllLines(file + ".prefab")) : new GameObject(Path.GetFileName(path), true);
            cache[key] = result;
            return result;
        }

        /// <summary>Builds a prefab template from its plain text file.</summary>
        static GameObject Prefab(string path, string[] lines)
        {
            var root = new GameObject(Path.GetFileName(path), true);
            var adds = new List<(GameObject go, string type)>();
            var sets = new List<(string target, string field, string value)>();
            foreach (var raw in lines)
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                var parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                switch (parts[0])
                {
                    case "component": adds.Add((root, parts[1])); break;
                    case "child":
                        GameObject g = root;
                        foreach (var n in parts[1].Split('/'))
                        {
                            var t = g.transform.Find(n);
                            if (t == null) { var c = new GameObject(n, true); c.transform.SetParent(g.transform, false); t = c.transform; }
                            g = t.gameObject;
                        }
                        if (parts.Length > 2) foreach (var s in parts[2].Split(' ', StringSplitOptions.RemoveEmptyEntries)) adds.Add((g, s));
                        break;
                    case "inactive":
                        (root.transform.Find(parts[1]) ?? throw new FormatException(path + ".prefab: no child " + parts[1])).gameObject._active = false;
                        break;
                    case "set":
                        int dot = parts[1].LastIndexOf('.');
                        sets.Add((parts[1].Substring(0, dot), parts[1].Substring(dot + 1), parts.Length > 2 ? parts[2] : ""));
                        break;
                    default: throw new FormatException(path + ".prefab: " + raw);
                }
            }
            foreach (var (go, typeName) in adds.OrderBy(a => a.go == root ? 1 : 0).ToList())
            {
                Type type = FindType(typeName) ?? throw new FormatException(path + ".prefab: no script " + typeName);
                string where = go == root ? "" : RelPath(root, go) + ":";
                Host.AddComponent(go, type, c =>
                {
                    foreach (var s in sets.Where(s => s.target == where + typeName)) SetField(c, s.field, s.value);
                });
            }
            return root;
        }

        static string RelPath(GameObject root, GameObject g)
        {
            var names = new List<string>();
            for (var t = g.transform; t != root.transform; t = t.parent) names.Insert(0, t.gameObject.name);
            return string.Join("/", names);
        }

        static Type FindType(string name)
        {
            return AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
                .FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
        }

        static void SetField(Component c, string name, string value)
        {
            var f = c.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                ?? throw new FormatException("no field " + c.GetType().Name + "." + name);
            Type t = f.FieldType;
            if (t.IsArray && value.StartsWith("[") && value.EndsWith("]"))
                f.SetValue(c, Array.CreateInstance(t.GetElementType(), int.Parse(value.Trim('[', ']'))));
            else if (t.IsArray)
            {
                var items = value.Split(',');
                var arr = Array.CreateInstance(t.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) arr.SetValue(Parse(t.GetElementType(), items[i].Trim()), i);
                f.SetValue(c, arr);
            }
            else f.SetValue(c, Parse(t, value));
        }

        static object Parse(Type t, string s)
        {
            if (t == typeof(string)) return s;
            if (t.IsEnum) return Enum.Parse(t, s);
            return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
        }
    }
}
