// The example host: it does the engine's other part, loading the menu and playing the scenes from commands
// typed one a line (see the README).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const float Dt = 0.02f;

    public static void Main()
    {
        Scenes.Register();
        Load(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Command(line.Trim());
        }
    }

    // As the game loads a scene: at the end of a frame, then the scene's first frame.
    public static void Load(int scene)
    {
        Application.LoadLevel(scene);
        Run();
    }

    // One frame; a scene that it loads has its first frame too.
    public static void Run()
    {
        if (Engine.Frame(Dt)) Engine.Frame(Dt);
    }

    public static void Command(string line)
    {
        Console.WriteLine("> " + line);
        var words = line.Split(' ');
        var behaviours = Engine.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
        var handler = behaviours.Select(b => (behaviour: b, method: b.GetType().GetMethod(line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes))).FirstOrDefault(h => h.method != null);
        var owners = behaviours.Where(b => b.GetType().GetField(line.Split('=')[0]) != null).ToList();
        if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
        {
            for (int frame = 0; frame < Math.Round(seconds / Dt); frame++)
            {
                Engine.Frame(Dt);
            }
        }
        else if (line == "show")
        {
            foreach (var root in Engine.objects.Where(o => o.transform.parent == null))
            {
                Show(root.transform, 0);
            }
        }
        else if (line.Contains('=') && owners.Count > 0)
        {
            try
            {
                owners.ForEach(b => Scenes.Set(b, line));
            }
            catch (Exception)
            {
                Console.WriteLine("bad value: " + line);
                return;
            }
            Run();
        }
        else if (handler.method != null && Scenes.buttons.TryGetValue(line, out var button) && !button.activeInHierarchy)
        {
            Console.WriteLine("button hidden: " + line);
        }
        else if (handler.method != null)
        {
            handler.method.Invoke(handler.behaviour, null);
            Run();
        }
        else
        {
            Console.WriteLine("unknown command: " + line);
        }
    }

    // The active objects as an indented tree, each with its place and size where they are not the usual ones,
    // and its Text's text.
    static void Show(Transform shown, int depth)
    {
        if (!shown.gameObject.activeSelf) return;
        var text = shown.GetComponent<Text>();
        Console.WriteLine(new string(' ', 2 * depth) + shown.gameObject.name + Vector(" at ", shown.position, 0) + Vector(" scale ", shown.localScale, 1) + (text != null ? ": " + text.text : ""));
        for (int i = 0; i < shown.childCount; i++)
        {
            Show(shown.GetChild(i), depth + 1);
        }
    }

    // x,y,z in the invariant culture, rounded to two decimals (+ 0 turns -0 into 0); nothing when each is usual.
    static string Vector(string label, Vector3 vector, float usual)
    {
        var parts = new[] { vector.x, vector.y, vector.z };
        return parts.All(part => part == usual) ? "" : label + string.Join(",", parts.Select(part => (Math.Round(part, 2) + 0).ToString(CultureInfo.InvariantCulture)));
    }
}
