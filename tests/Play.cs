using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>Plays the example as a player would: its scenes, typed commands and frames.</summary>
static class Play
{
    public const string Spawner = "click 640 144";

    /// <summary>A new start on scene 0, with saved values such as "LevelLockSave=2 KeySave=10".</summary>
    public static void Start(string saved = "")
    {
        PlayerPrefs.path = Path.GetTempFileName();
        File.WriteAllText(PlayerPrefs.path, saved.Replace(' ', '\n'));
        Engine.Output = null;
        Engine.Lines.Clear();
        Program.Start();
    }

    public static void Do(params string[] commands)
    {
        foreach (var command in commands) Program.Run(command);
    }

    /// <summary>Level 1's layout to its end: right into the ice, back left for the key, closing its popup, then the other ice.</summary>
    public static void CompleteLayoutOne() =>
        Do(Spawner, "wait 2", "key right", "key right", "key left", "key left", "key left", "click 500 500", "key left", "wait 1");

    public static bool Shows(string drawn) => Engine.Drawn.Contains(drawn);
    public static bool ShowsText(string text) => Engine.Drawn.Any(d => d.Contains("\"" + text + "\""));
    public static bool Printed(string line) => Engine.Lines.Contains(line);
    public static int Saved(string key) => PlayerPrefs.GetInt(key);
    public static Vector3? At(string name) => GameObject.Find(name)?.transform.position;
}
