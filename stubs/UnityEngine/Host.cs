// Stand-in for the Unity player loop: the frame clock, lifecycle calls, Invoke, deferred
// Destroy, the inspector's filling of null references, and Instantiate's deep copy. The host (example/,
// tests) drives it with Frame/Wait. Not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Pending { public MonoBehaviour target; public string method; public float at, repeat; public Action action; }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>The scene's root objects, in creation order.</summary>
        public static IEnumerable<GameObject> Roots { get { return scene.Where(g => !g.destroyed && g.transform.parent == null).ToList(); } }

        public static void SetDataPath(string dir) { Application.SetDataPath(dir); }

        /// <summary>Clears every scene object and invoke (statics of game classes are untouched).</summary>
        public static void Reset()
        {
            foreach (var g in scene) g.destroyed = true;
            scene.Clear(); pendingDestroy.Clear(); invokes.Clear();
            SceneManagement.SceneManager.pending = null;
            SceneManagement.SceneManager.active = -1;
        }

        /// <summary>Runs one frame of dt seconds.</summary>
        public static void Frame(float dt)
        {
            Time.deltaTime = dt;
            Time.time += dt;
            // FixedUpdate runs exactly once per frame with the frame's dt, whereas Unity runs it
            // on a fixed timestep, zero or several times per frame.
            foreach (var mb in LiveScripts()) if (!mb.started && mb.awoken) { mb.started = true; Call(mb, "Start"); }
            foreach (var mb in LiveScripts()) if (mb.started) Call(mb, "FixedUpdate");
            foreach (var mb in LiveScripts()) if (mb.started) Call(mb, "Update");
            foreach (var p in invokes.Where(i => i.at <= Time.time + 1e-5f).OrderBy(i => i.at).ToList())
            {
                if (!invokes.Contains(p)) continue;
                if (p.repeat > 0f) p.at += p.repeat; else invokes.Remove(p);
                if (p.action != null) p.action();
                else if (p.target) Call(p.target, p.method);
            }
            EndFrame();
        }

        /// <summary>Advances the clock by the given seconds in frames of at most 0.1 s.</summary>
        public static void Wait(float seconds)
        {
            do { float dt = Math.Min(0.1f, seconds); Frame(dt); seconds -= dt; } while (seconds > 1e-5f);
        }

        /// <summary>End of frame: deferred Destroy, pending scene load, PlayerPrefs to disk.</summary>
        public static void EndFrame()
        {
            while (pendingDestroy.Count > 0)
            {
                var list = pendingDestroy.ToList(); pendingDestroy.Clear();
                foreach (var o in list) if (!o.destroyed) DestroyNow(o);
            }
            SceneManagement.SceneManager.LoadPending();
            // Changed prefs go to disk at the end of every frame, whereas Unity writes them on
            // PlayerPrefs.Save or on quit.
            PlayerPrefs.Save();
        }

        internal static void Schedule(float at, Action a) { invokes.Add(new Pending { at = at, repeat = -1f, action = a }); }
        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            invokes.Add(new Pending { target = mb, method = method, at = Time.time + time, repeat = repeat });
        }

        static List<MonoBehaviour> LiveScripts()
        {
            return scene.Where(g => !g.destroyed && g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => !m.destroyed && m.enabled).ToList();
        }

        internal static MethodInfo Method(Type t, string name)
        {
            for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var m = t.GetMethods(All | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == 0);
                if (m != null) return m;
            }
            return null;
        }

        /// <summary>Calls a parameterless method by name, as Unity's messages do; the script's exceptions are logged.</summary>
        internal static void Call(MonoBehaviour mb, string name)
        {
            var m = Method(mb.GetType(), name);
            if (m == null) return;
            try { m.Invoke(mb, null); }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
        }

        internal static IEnumerable<GameObject> Subtree(GameObject g)
        {
            yield return g;
            foreach (var c in g.transform.children.ToList()) foreach (var d in Subtree(c.gameObject)) yield return d;
        }

        internal static List<MonoBehaviour> ActiveScripts(GameObject g)
        {
            return Subtree(g).Where(x => x.activeInHierarchy).SelectMany(x => x.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>Awake (first time) and OnEnable for the scripts of a subtree that became active.</summary>
        internal static void Activate(GameObject g)
        {
            if (g.isAsset || !g.activeInHierarchy) return;
            foreach (var mb in ActiveScripts(g))
            {
                if (mb.destroyed) continue;
                if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
                if (mb.enabled) Call(mb, "OnEnable");
            }
        }

        internal static bool IsEngineComponent(Type t)
        {
            return t.Assembly == typeof(Object).Assembly && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract
                && !typeof(MonoBehaviour).IsAssignableFrom(t) && t != typeof(Component) && t != typeof(Behaviour);
        }

        static bool IsSerialized(FieldInfo f)
        {
            // Only public, non-readonly instance fields count; Unity also serializes private
            // fields marked SerializeField.
            return !f.IsStatic && !f.IsInitOnly && f.IsPublic;
        }

        internal static Component AddComponent(GameObject g, Type type, Action<Component> beforeFill)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = g;
            g.components.Add(c);
            if (c is MonoBehaviour mb)
            {
                beforeFill?.Invoke(c);
                Fill(mb);
                if (!g.isAsset && g.activeInHierarchy) { mb.awoken = true; Call(mb, "Awake"); Call(mb, "OnEnable"); }
            }
            return c;
        }

        /// <summary>The inspector: null references of a new script get a blank child (or asset) named after the field.</summary>
        static void Fill(MonoBehaviour mb)
        {
            for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(All | BindingFlags.DeclaredOnly).Where(IsSerialized))
                {
                    Type ft = f.FieldType;
                    if (typeof(Object).IsAssignableFrom(ft))
                    {
                        // Unity leaves an unassigned reference null. Here it gets a child found or
                        // created under the script's object, or a new asset, named after the
                        // field. A script type with no such child stays null.
                        if (f.GetValue(mb) == null) f.SetValue(mb, Blank(mb.gameObject, ft, f.Name));
                    }
                    else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()))
                    {
                        // A null array becomes 16 filled entries, whereas Unity gives an
                        // unassigned array field zero elements.
                        var arr = (Array)f.GetValue(mb) ?? Array.CreateInstance(ft.GetElementType(), 16);
                        for (int i = 0; i < arr.Length; i++)
                            if (arr.GetValue(i) == null) arr.SetValue(Blank(mb.gameObject, ft.GetElementType(), f.Name + "[" + i + "]"), i);
                        f.SetValue(mb, arr);
                    }
                }
        }

        static Object Blank(GameObject owner, Type t, string name)
        {
            if (!typeof(Component).IsAssignableFrom(t) && t != typeof(GameObject))
                return t.IsAbstract ? null : Asset(t, name);
            GameObject child = Subtree(owner).Skip(1).FirstOrDefault(x => x.name == name);
            if (child == null)
            {
                if (typeof(MonoBehaviour).IsAssignableFrom(t)) return null;
                child = new GameObject(name, owner.isAsset);
                child.transform.SetParent(owner.transform, false);
            }
            if (t == typeof(GameObject)) return child;
            return child.GetComponent(t);
        }

        internal static Object Asset(Type t, string name)
        {
            var a = (Object)Activator.CreateInstance(t, true);
            a.name = name;
            a.isAsset = true;
            return a;
        }

        internal static GameObject Find(string path)
        {
            var parts = path.Split('/');
            foreach (var g in scene)
            {
                if (g.destroyed || g.name != parts[parts.Length - 1] || !g.activeInHierarchy) continue;
                Transform t = g.transform;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0 && ok; i--)
                {
                    t = t.parent;
                    ok = t != null && t.gameObject.name == parts[i];
                }
                if (ok) return g;
            }
            return null;
        }

        internal static void DestroyNow(Object o)
        {
            if (o is GameObject g)
            {
                var nodes = Subtree(g).ToList();
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                g.transform._parent = null;
                foreach (var x in nodes) { x.destroyed = true; foreach (var c in x.components) c.destroyed = true; scene.Remove(x); }
            }
            else if (o is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else o.destroyed = true;
            invokes.RemoveAll(i => i.target != null && i.target.destroyed);
        }

        /// <summary>Instantiate: a deep copy of an object, its children and its components' fields.</summary>
        internal static GameObject Clone(GameObject src, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            GameObject root = CopyTree(src, map);
            root.name = src.name + "(Clone)";
            foreach (var pair in map.ToList())
            {
                if (!(pair.Key is Component oc)) continue;
                var nc = (Component)pair.Value;
                for (Type t = nc.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                    foreach (var f in t.GetFields(All | BindingFlags.DeclaredOnly))
                    {
                        if (f.Name == "_go" || f.Name == "_parent" || f.DeclaringType == typeof(Transform) && f.Name == "children") continue;
                        // Every instance field is copied, private and non-serialized ones
                        // included, whereas Unity's Instantiate carries over only serialized
                        // fields. References into the copied tree are remapped, and arrays and
                        // List<T> are shallow-copied.
                        f.SetValue(nc, Remap(f.GetValue(oc), map));
                    }
                if (nc is MonoBehaviour m) { m.awoken = false; m.started = false; }
            }
            root.transform.SetParent(parent, false);
            foreach (var x in Subtree(root)) { scene.Add(x); x.isAsset = false; }
            Activate(root);
            return root;
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name, true) { _active = src._active };
            map[src] = g;
            map[src.transform] = g.transform;
            var t = g.transform; var s = src.transform;
            foreach (var c in src.components.Skip(1).Where(c => !c.destroyed))
            {
                var nc = (Component)Activator.CreateInstance(c.GetType());
                nc.gameObject = g;
                g.components.Add(nc);
                map[c] = nc;
            }
            foreach (var child in s.children)
            {
                var nchild = CopyTree(child.gameObject, map);
                nchild.transform._parent = t;
                t.children.Add(nchild.transform);
            }
            return g;
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
            if (v is Array a)
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var ne)) copy.SetValue(ne, i);
                return copy;
            }
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out var ne) ? ne : e);
                return copy;
            }
            return v;
        }
    }
}
