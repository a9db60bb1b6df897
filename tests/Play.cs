using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a new player: empty PlayerPrefs, the menu loaded through the example's scenes, what was printed kept.
public abstract class Play
{
    protected readonly StringWriter printed = new StringWriter();

    static Play()
    {
        Scenes.Register();
    }

    protected Play()
    {
        // Prefs are emptied before the menu loads, so its defaults are written afresh.
        PlayerPrefs.DeleteAll();
        // Set before loading, so sounds and ads from the first frame are kept.
        Console.SetOut(printed);
        Program.Load(0);
    }

    // Each command as the example host takes it: a handler is called as its button does, then a frame runs.
    protected static void Do(params string[] commands)
    {
        foreach (var command in commands)
        {
            Program.Command(command);
        }
    }

    protected static void Wait(float seconds)
    {
        Do("wait " + seconds.ToString(CultureInfo.InvariantCulture));
    }

    protected static void Money(int money)
    {
        PlayerPrefs.SetInt("money", money);
        // Runs a frame so the screens show the new amount.
        Program.Run();
    }

    protected static int Pref(string key) => PlayerPrefs.GetInt(key);

    /// <summary>
    /// Find gives null for a missing or inactive object, so this throws then.
    /// </summary>
    protected static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    protected static minemenecon Menu => GameObject.Find("contr").GetComponent<minemenecon>();

    protected static controllergame Game => GameObject.Find("controller").GetComponent<controllergame>();
}
