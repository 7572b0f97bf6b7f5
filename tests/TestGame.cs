// Starts the game for a test as the example does: a fresh data folder, a written starting state, the main scene.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestGame
{
    public static void Start(params (string key, object value)[] prefs)
    {
        string dir = Path.Combine(Path.GetTempPath(), "idoltest-" + Guid.NewGuid().ToString("N"));
        Host.SetDataPath(dir);
        Restart(prefs);
    }

    // a new start on the same data folder (what the previous start saved is read again)
    public static void Restart(params (string key, object value)[] prefs)
    {
        Host.SetDataPath(Application.persistentDataPath);
        Host.Reset();
        foreach (var (key, value) in prefs)
        {
            if (value is int i) PlayerPrefs.SetInt(key, i);
            else if (value is float f) PlayerPrefs.SetFloat(key, f);
            else PlayerPrefs.SetString(key, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
        }
        Game.Boot();
    }

    public static string Run(string line)
    {
        string output = Game.Run(line);
        Assert.False(output.StartsWith("error"), line + " -> " + output);
        return output;
    }

    public static string TextOf(string path)
    {
        GameObject g = GameObject.Find(path);
        Assert.True(g != null, "no active object " + path);
        return g.GetComponent<UnityEngine.UI.Text>().text;
    }
}
