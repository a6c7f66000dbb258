// The start: plays Unity's part for the game. Reads lines, runs the frames or clicks the buttons,
// and prints what the screen shows after each line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Each frame advances 1/50 = 0.02 s, so the line "0.1 A" runs Math.Round(0.1 * 50) = 5 frames
    /// with A held in every one.
    /// </summary>
    const int FramesPerSecond = 50;
    static readonly string[] Flags = { "BD", "BI", "PI", "PD", "Dead" };

    public static void Main()
    {
        // This must be set before the first LoadScene, because LoadScene calls buildScene to
        // create the objects of the scene it loads.
        PlayerLoop.buildScene = Scenes.Build;
        SceneManager.LoadScene(0);
        string line;
        // The loop ends at the end of input or once Application.Quit has set quit, and the screen
        // is printed after every line, including an empty line or a failed click.
        while (!PlayerLoop.quit && (line = Console.ReadLine()) != null)
        {
            Play(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            Console.WriteLine(Screen());
        }
    }

    static void Play(string[] words)
    {
        if (words.Length == 0)
        {
            return;
        }
        // A first word that does not parse as a number is taken as a button name, and any words
        // after it are ignored. The invariant culture keeps "0.5" a number under any machine
        // locale.
        if (!float.TryParse(words[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            if (!Click(words[0]))
            {
                Console.WriteLine($"no button {words[0]} here");
            }
            return;
        }
        // One unknown key name abandons the whole line before any frame runs.
        KeyCode[] keys = new KeyCode[words.Length - 1];
        for (int i = 0; i < keys.Length; i++)
        {
            if (!Enum.TryParse(words[i + 1], out keys[i]))
            {
                Console.WriteLine($"no key {words[i + 1]}");
                return;
            }
        }
        Run(seconds, keys);
    }

    public static void Run(float seconds, params KeyCode[] keys)
    {
        // Seconds are rounded to whole frames, so 1.6 gives 80 frames and anything under 0.01
        // gives none.
        for (int frame = 0; frame < Math.Round(seconds * FramesPerSecond); frame++)
        {
            PlayerLoop.Frame(1f / FramesPerSecond, keys);
        }
    }

    public static bool Click(string button)
    {
        // The list is copied first because the clicked method may load a scene and rebuild
        // PlayerLoop.scene. Only one method is called: the first public, parameterless method
        // declared on the script's own type whose name matches exactly, searching active objects
        // in scene order and then their components in order.
        foreach (MonoBehaviour script in PlayerLoop.scene.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList())
        {
            MethodInfo method = script.GetType().GetMethod(button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method != null && method.GetParameters().Length == 0)
            {
                method.Invoke(script, null);
                return true;
            }
        }
        return false;
    }

    public static string Screen()
    {
        return $"scene {Scenes.current}: " + string.Join(" | ", PlayerLoop.scene.Where(o => o.activeSelf).Select(Show));
    }

    static string Show(GameObject obj)
    {
        List<string> shown = new List<string> { obj.name };
        Text text = obj.GetComponent<Text>();
        if (text && text.text != null)
        {
            shown.Add($"\"{text.text}\"");
        }
        Animator anim = obj.GetComponent<Animator>();
        if (anim)
        {
            shown.AddRange(Flags.Where(anim.GetBool));
        }
        if (obj.transform.position != new Vector3(0, 0, 0))
        {
            shown.Add(obj.transform.position.ToString());
        }
        // Among behaviours only a disabled Light or Image counts, so a disabled script alone does
        // not make an object print "off".
        if (obj.GetComponents<Renderer>().Any(r => !r.enabled) || obj.GetComponents<Behaviour>().Any(b => (b is Light || b is Image) && !b.enabled))
        {
            shown.Add("off");
        }
        MeshRenderer floor = obj.GetComponent<MeshRenderer>();
        if (floor)
        {
            // Any object with a MeshRenderer prints its material's texture offset, even when that
            // offset is zero.
            shown.Add("offset " + floor.material.mainTextureOffset);
        }
        return string.Join(" ", shown);
    }
}
