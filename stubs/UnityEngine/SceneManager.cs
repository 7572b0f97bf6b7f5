// Stand-in for UnityEngine.SceneManagement: the host registers the first scene's loader; LoadScene destroys
// the scene's objects at the end of the frame and runs the loader again. Not Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action load)> scenes = new List<(string, Action)>();
        internal static int active = -1;
        internal static int? pending;

        /// <summary>Host only: registers a scene's loader; the first one registered is build index 0.</summary>
        public static void Register(string name, Action loader)
        {
            scenes.RemoveAll(s => s.name == name);
            scenes.Add((name, loader));
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = active >= 0 ? scenes[active].name : "", buildIndex = active };
        }

        public static void LoadScene(int index)
        {
            if (index < 0 || index >= scenes.Count) throw new ArgumentException("Scene with build index " + index + " not registered");
            if (active < 0) { active = index; Load(); } else pending = index;
        }

        internal static void LoadPending()
        {
            if (pending == null) return;
            active = pending.Value;
            pending = null;
            foreach (var g in Host.Roots) Host.DestroyNow(g);
            Load();
        }

        static void Load() { scenes[active].load(); }
    }
}
