// The console program that plays the Unity engine's part for the game (the start): it loads the
// boot scene with Load, which loads the First scene, then plays the commands read from standard
// input, one a line, until the input ends: tap NAME, swipe NAME DX DY, key Escape, wait SECONDS,
// screen [NAME].
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public static void Main()
    {
        Console.OutputEncoding = Encoding.UTF8;
        Boot();
        string line;
        while ((line = Console.ReadLine()) != null) Command(line, Console.Out);
        // The engine writes PlayerPrefs to disk when the application quits.
        PlayerPrefs.Save();
    }

    /// <summary>The boot scene holds one object with Load; its first frames load the First scene.</summary>
    public static void Boot()
    {
        SceneManager.Register("First", FirstScene.Build);
        Engine.LoadScene(() => new GameObject("Load").AddComponent<Load>());
        Engine.Frame();
        Engine.Frame();
    }

    public static void Command(string line, TextWriter output)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string rest = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            case "tap":
                Press(rest, 0, 0, output);
                break;
            case "swipe" when words.Length >= 4:
                Press(string.Join(" ", words.Skip(1).Take(words.Length - 3)), Number(words[^2]), Number(words[^1]), output);
                break;
            case "key" when rest == "Escape":
                Input.keyUp = KeyCode.Escape;
                Engine.Frame();
                break;
            case "wait":
                double end = Engine.Time + Number(rest);
                while (Engine.Time < end - Engine.FrameTime / 2) Engine.Frame();
                break;
            case "screen":
                GameObject top = rest == "" ? null : GameObject.Find(rest);
                if (rest != "" && top == null) output.WriteLine("no active object is named " + rest);
                foreach (GameObject o in top == null ? Engine.Roots.Where(r => rest == "") : new[] { top }) Show(o, 0, output);
                break;
            default:
                output.WriteLine("unknown command: " + line.Trim());
                break;
        }
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>Press on the object, move the pointer by dx, dy, release on it, then one frame.</summary>
    static void Press(string name, float dx, float dy, TextWriter output)
    {
        GameObject o = GameObject.Find(name);
        if (o == null)
        {
            output.WriteLine("no active object is named " + name);
            return;
        }
        Input.mousePosition = new Vector3(500, 500, 0);
        Engine.Send(o, "OnMouseDown");
        Input.mousePosition = new Vector3(500 + dx, 500 + dy, 0);
        Engine.Send(o, "OnMouseUpAsButton");
        Engine.Frame();
    }

    /// <summary>An active object and its active children, indented by depth.</summary>
    static void Show(GameObject o, int depth, TextWriter output)
    {
        if (!o.activeInHierarchy) return;
        StringBuilder line = new StringBuilder(new string(' ', depth * 2)).Append(o.name);
        Text text = o.GetComponent<Text>();
        if (text != null) line.Append(" \"").Append(text.text.Replace("\n", "\\n")).Append('"');
        Image image = o.GetComponent<Image>();
        if (image != null)
        {
            line.Append(" [").Append(image.sprite == null ? "no sprite" : image.sprite.name);
            if (image.fillAmount < 1) line.Append(" fill ").Append(image.fillAmount.ToString("0.###", CultureInfo.InvariantCulture));
            if (image.color.a == 0) line.Append(" clear");
            line.Append(']');
        }
        Vector3 scale = o.transform.localScale;
        if (scale.x != 1 || scale.y != 1) line.Append(" scale ").Append(scale.x.ToString("0.##", CultureInfo.InvariantCulture));
        output.WriteLine(line);
        foreach (GameObject c in Engine.Children(o)) Show(c, depth + 1, output);
    }
}
