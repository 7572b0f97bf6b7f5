// The host: registers the main scene, runs the frame loop and plays the player's part, one command a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Seconds passed to Host.Frame at boot and after each open or tap, so the scene has moved on
    /// before the reply is built.
    /// </summary>
    const float FrameTime = 0.1f;

    public static void Boot()
    {
        // The factory names the root "Main_panel", and open looks up that name.
        SceneManager.Register("Main", () => new GameObject("Main_panel").AddComponent<Main_controll>());
        SceneManager.LoadScene(0);
        Host.Frame(FrameTime);
        Host.Frame(FrameTime);   // Start of the windows that the start opened
    }

    public static string Run(string line)
    {
        // At most three words: the command, a target, and the rest of the line unsplit. For
        // example, "tap Buy_btn Yes_Btn 2" gives [tap, Buy_btn, "Yes_Btn 2"], and typed text keeps
        // its spaces.
        string[] w = (line ?? "").Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # give an empty reply, which Main does not print.
        if (w.Length == 0 || w[0].StartsWith("#")) return "";
        try
        {
            return Do(w);
        }
        catch (Exception e)
        {
            // Methods called through reflection in Tap fail with a TargetInvocationException; the
            // inner exception names the script's own error.
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Host.EndFrame();
            // Only the first stack frame is kept, added in parentheses when the trace has one.
            string where = (e.StackTrace ?? "").Split('\n')[0].Trim();
            return "error: " + e.GetType().Name + ": " + e.Message + (where.Length > 0 ? " (" + where + ")" : "");
        }
    }

    static string Do(string[] w)
    {
        switch (w[0])
        {
            case "open":
                {
                    GameObject prefab = Resources.Load(Arg(w, 1)) as GameObject;
                    GameObject g = UnityEngine.Object.Instantiate(prefab, Need("Main_panel").transform);
                    Host.Frame(FrameTime);
                    return "opened " + g.name;
                }
            // The third field is split once: its first word is the method and the rest, if any, is
            // its single argument. So "Btn_Train Prac" passes "Prac" to a one-parameter method.
            case "tap": return Tap(Need(Arg(w, 1)), Arg(w, 2).Split(' ')[0], Arg(w, 2).Contains(' ') ? Arg(w, 2).Substring(Arg(w, 2).IndexOf(' ') + 1) : null);
            case "type":
                {
                    GameObject g = Need(Arg(w, 1));
                    // With no text after the target, both the input field and the label are set to
                    // empty.
                    string text = w.Length > 2 ? w[2] : "";
                    g.GetComponent<InputField>().text = text;
                    g.GetComponent<Text>().text = text;
                    return "typed " + g.name;
                }
            case "wait":
                // Invariant culture makes "1.5" parse the same on every machine; a missing or
                // non-numeric value throws and Run reports it.
                Host.Wait(float.Parse(Arg(w, 1), CultureInfo.InvariantCulture));
                return "waited " + Arg(w, 1);
            case "screen":
                {
                    StringBuilder sb = new StringBuilder();
                    // With a path, only that object's subtree is printed; otherwise each active
                    // root is printed in turn.
                    if (w.Length > 1) Print(Need(w[1]), 0, sb);
                    else foreach (GameObject g in Host.Roots.Where(r => r.activeInHierarchy)) Print(g, 0, sb);
                    return sb.ToString().TrimEnd('\n');
                }
            case "prefs":
                {
                    string prefix = w.Length > 1 ? w[1] : "";
                    // An empty prefix matches every key, and the ordinal match is case-sensitive.
                    return string.Join("\n", PlayerPrefs.All.Where(p => p.Key.StartsWith(prefix, StringComparison.Ordinal))
                        .Select(p => p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
                }
            case "quit": return "bye";
            default: return "error: unknown command " + w[0];
        }
    }

    static string Arg(string[] w, int i)
    {
        // Run turns this into "error: ArgumentException: missing argument".
        if (w.Length <= i) throw new ArgumentException("missing argument");
        return w[i];
    }

    static GameObject Need(string path)
    {
        // GameObject.Find is tried first, then the full-path search; a path found by neither
        // throws.
        return GameObject.Find(path) ?? ByFullPath(path) ?? throw new ArgumentException("no active object " + path);
    }

    // objects whose names hold '/' (grid items "MyHair/0/1", cards "Idol_obj/0/3"): the end of an active object's full path
    static GameObject ByFullPath(string path)
    {
        // The leading slash lets "MyHair/0/1" match "/Main_panel/MyHair/0/1" but not an object
        // named "XMyHair/0/1".
        string end = "/" + path.Trim('/');
        // Roots are searched depth-first, and the first active match in that order wins.
        return Host.Roots.SelectMany(Tree).FirstOrDefault(g => g.activeInHierarchy && FullPath(g).EndsWith(end, StringComparison.Ordinal));
    }

    static System.Collections.Generic.IEnumerable<GameObject> Tree(GameObject g)
    {
        // Lazily yields g, then each child's subtree in sibling order, so FirstOrDefault stops at
        // the first match.
        return new[] { g }.Concat(g.transform.Cast<Transform>().SelectMany(c => Tree(c.gameObject)));
    }

    static string FullPath(GameObject g)
    {
        // Builds the path from the root down with a leading slash, e.g. "/Main_panel/Rank_t".
        return (g.transform.parent == null ? "" : FullPath(g.transform.parent.gameObject)) + "/" + g.name;
    }

    // a Button's OnClick: a public method of a script on that object, with the argument converted to its type
    static string Tap(GameObject g, string method, string arg)
    {
        // No argument looks for a parameterless method; an argument looks for exactly one
        // parameter.
        int n = arg == null ? 0 : 1;
        foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>())
        {
            // Components are tried in their order on the object; the first with a public instance
            // or static method of that name and parameter count is called.
            MethodInfo m = mb.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == n);
            if (m == null) continue;
            // The text is converted to the parameter's type, e.g. "3" to int 3; a value that can't
            // convert throws and Run reports it.
            object[] args = n == 0 ? null : new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
            m.Invoke(m.IsStatic ? null : mb, args);
            Host.Frame(FrameTime);
            return "tapped " + mb.GetType().Name + "." + method;
        }
        throw new ArgumentException("no public method " + method + " with " + n + " argument(s) on " + g.name);
    }

    static void Print(GameObject g, int depth, StringBuilder sb)
    {
        if (!g.activeInHierarchy) return;
        // Two spaces of indent per level, then the name, the quoted text with newlines escaped,
        // then the sprite name in brackets, e.g. `  Rank_t "SSR"`.
        sb.Append(new string(' ', depth * 2)).Append(g.name);
        string text = g.GetComponent<Text>().text;
        if (!string.IsNullOrEmpty(text)) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
        Sprite sprite = g.GetComponent<Image>().sprite;
        if (sprite != null) sb.Append(" [").Append(sprite.name).Append(']');
        sb.Append('\n');
        foreach (Transform c in g.transform) Print(c.gameObject, depth + 1, sb);
    }
}

public static class Program
{
    public static void Main()
    {
        Game.Boot();
        string line;
        // Stops at end of input or at a quit line; the quit check comes after Run, so "bye" is
        // still printed.
        while ((line = Console.ReadLine()) != null)
        {
            string output = Game.Run(line);
            if (output.Length > 0) Console.WriteLine(output);
            if (line.Trim() == "quit") break;
        }
        // Prefs changed during the session are written once, after the loop.
        PlayerPrefs.Save();
    }
}
