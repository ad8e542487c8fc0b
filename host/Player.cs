using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's part for one command: a button click, a wait of game time, or a text picture of
/// the screen.
/// </summary>
public static class Player
{
    public static void Execute(string command, TextWriter output)
    {
        string[] words = command.Trim().Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        switch (words[0])
        {
            case "click":
                Click(words.Length > 1 ? words[1] : "", output);
                break;
            case "wait":
                Engine.Run(float.Parse(words.Length > 1 ? words[1] : "0", CultureInfo.InvariantCulture));
                break;
            case "show":
                Show(output);
                break;
            default:
                output.WriteLine("unknown command: " + command);
                break;
        }
    }

    /// <summary>Calls a public method of the live component of that type, as a UI button wired to it does.</summary>
    public static void Click(string target, TextWriter output)
    {
        string[] part = target.Split('.');
        MonoBehaviour script = part.Length != 2 ? null : Engine.Objects
            .Where(go => go.activeSelf)
            .Select(go => go.GetComponent(part[0]) as MonoBehaviour)
            .FirstOrDefault(c => c != null);
        MethodInfo method = script?.GetType().GetMethod(part[1], BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
        if (method == null)
        {
            output.WriteLine("no button for " + target);
            return;
        }
        try { method.Invoke(script, null); }
        catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
    }

    /// <summary>Each active object: name, tag, position and animation; a Text's text; an Image's fill.</summary>
    public static void Show(TextWriter output)
    {
        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "scene {0} at {1:F2} s, timeScale {2}", Engine.ActiveScene, Time.time, Time.timeScale));
        foreach (GameObject go in Engine.Objects.Where(go => go.activeSelf))
        {
            string line = go.name;
            if (go.tag != "Untagged") line += " [" + go.tag + "]";
            Vector3 at = go.transform.position;
            if (at.x != 0 || at.y != 0) line += " " + at;
            SkeletonAnimation skeleton = go.GetComponent<SkeletonAnimation>();
            if (skeleton != null) line += " " + skeleton.AnimationName;
            Text text = go.GetComponent<Text>();
            if (text != null) line += " \"" + text.text + "\"";
            Image image = go.GetComponent<Image>();
            if (image != null) line += string.Format(CultureInfo.InvariantCulture, " fill {0:F2}", image.fillAmount);
            output.WriteLine(line);
        }
    }
}
