using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The Unity player's part: loads scene 0 and runs the frames, reading one command a line from
/// standard input until it ends.
/// </summary>
public static class Program
{
    /// <summary>Seconds of frames run after each click, key or touch, so that its effect shows.</summary>
    const float Settle = 0.5f;

    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>Registers the scenes, loads the menu and runs its first frame.</summary>
    public static void Start()
    {
        Scenes.Register();
        Engine.Load(0);
        Engine.Step();
    }

    public static void Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        try
        {
            switch (w[0])
            {
                case "click": Engine.Click(F(w[1]), F(w[2])); Engine.Wait(Settle); break;
                case "key": Engine.Key(w[1]); Engine.Wait(Settle); break;
                case "touch": Engine.Swipe(F(w[1]), F(w[2]), F(w[3]), F(w[4])); Engine.Wait(Settle); break;
                case "wait": Engine.Wait(F(w[1])); break;
                case "screen": Screen(); break;
                default: Console.WriteLine("unknown command: " + w[0]); break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
            Console.WriteLine("usage: click X Y | key NAME | touch X Y DX DY | wait SECONDS | screen");
        }
    }

    static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static void Screen()
    {
        foreach (var item in Engine.Drawn) Console.WriteLine(item);
        foreach (var g in Engine.Live()) Console.WriteLine($"{g.name} [{g.tag}] {g.transform.position}");
    }
}
