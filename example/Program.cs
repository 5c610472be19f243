using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts in "Scene0" and plays standard input a line at a time: "N [keys...] [x,y]" holds the keys
/// (A D S W R Space Escape Mouse0 Mouse1) for N frames with the mouse at pixel x,y, then prints the
/// frame count, each GUIText as "name: text" and each other root object with a behaviour as "name x,y".
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.Load("Scene0");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            List<KeyCode> keys = new List<KeyCode>();
            int frames;
            try
            {
                frames = int.Parse(words[0]);
                for (int i = 1; i < words.Length; i++)
                {
                    if (words[i].Contains(','))
                    {
                        string[] xy = words[i].Split(',');
                        Input.mousePosition = new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0);
                    }
                    else
                    {
                        keys.Add(Enum.Parse<KeyCode>(words[i], true));
                    }
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("? expected: N [A D S W R Space Escape Mouse0 Mouse1] [x,y]");
                continue;
            }
            Input.Hold(keys.ToArray());
            for (int i = 0; i < frames && !Engine.quit; i++)
            {
                Engine.Frame();
            }
            Print();
        }
    }

    static void Print()
    {
        Console.WriteLine("frame " + Engine.frameCount + (Engine.quit ? " (quit)" : ""));
        foreach (GameObject o in Engine.Objects)
        {
            if (o.transform.parent is not null)
            {
                continue;
            }
            if (o.GetComponent<GUIText>() is GUIText text)
            {
                Console.WriteLine(o.name + ": " + text.text);
            }
            else if (o.GetComponent<MonoBehaviour>() is not null)
            {
                Vector3 p = o.transform.position;
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1:0.00},{2:0.00}", o.name, p.x, p.y));
            }
        }
    }
}
