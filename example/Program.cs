// The engine's part, which Unity would do, and no more: builds each scene's objects in code, calls Start and Update,
// and hands on the keys, clicks and collisions typed on standard input, one line a frame of one second.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Frame compares this before and after a frame to tell whether a scene was loaded.
    /// </summary>
    public static string scene;
    /// <summary>
    /// Start and Update run in the order of this list, and Load empties it before refilling.
    /// </summary>
    public static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    /// <summary>
    /// The worm fields are null outside a level, and Frame reads worm1 == null as not being in a
    /// level.
    /// </summary>
    public static Move worm1;
    public static Move2 worm2;
    /// <summary>
    /// Load never clears this, but Frame reads it only while worm1 is set.
    /// </summary>
    public static Pontos pontos;

    /// <summary>
    /// Splash, Menu and Game Over get fixed scripts, and any other name builds a level.
    /// </summary>
    public static void Load(string name)
    {
        scene = name;
        scripts.Clear();
        worm1 = null;
        worm2 = null;
        if (name == "Splash")
        {
            scripts.Add(new GGJscreen { nameScene = "Menu" });
        }
        else if (name == "Menu")
        {
            scripts.Add(new Menu());
            scripts.Add(new Button { name1 = "game1" });
        }
        else if (name == "Game Over")
        {
            scripts.Add(new Button { name1 = "Menu" });
        }
        else
        {
            worm1 = new Move();
            worm2 = new Move2();
            worm1.gameObject.tag = "Player";
            worm2.gameObject.tag = "Player";
            // Worm2 is handed both worms' game objects.
            worm2.worm1 = worm1.gameObject;
            worm2.worm2 = worm2.gameObject;
            pontos = new Pontos { tempo = new Text(), StarV1 = new GameObject(), StarV2 = new GameObject(), StarV3 = new GameObject() };
            // The levels chain game1, game2, game3 and then Menu, and any other level name, for
            // example "x", also leads to Menu.
            string next = name == "game1" ? "game2" : name == "game2" ? "game3" : "Menu";
            scripts.AddRange(new MonoBehaviour[] { worm1, worm2, pontos, new Ponto_Final { nomeCena = next } });
        }
        // Start is sent only after every script is in the list and wired, in list order.
        foreach (MonoBehaviour script in scripts)
        {
            script.SendMessage("Start");
        }
    }

    // Runs one frame from one typed line and returns what the scripts did.
    public static string Frame(string line)
    {
        string before = scene;
        // Each typed line counts as one second of game time.
        Time.deltaTime = 1;
        // Input is reset each frame, so a key or click lasts only for the line that names it.
        Input.keys.Clear();
        Input.mouseDown = false;
        // A hit word takes the next two words as the worm and the tag, and Enum.Parse throws on
        // any word that is not A, D, S or W.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < words.Length; i++)
        {
            if (words[i] == "click")
            {
                Input.mouseDown = true;
            }
            else if (words[i] == "hit")
            {
                // "1" picks worm1, and any other word picks worm2.
                MonoBehaviour worm = words[++i] == "1" ? worm1 : worm2;
                string tag = words[++i];
                if (worm != null && worm.gameObject.activeSelf)
                {
                    // Collisions are delivered during parsing, so they happen before any Update in
                    // this frame.
                    worm.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject { tag = tag } });
                }
            }
            else
            {
                Input.keys.Add(Enum.Parse<KeyCode>(words[i]));
            }
        }
        // Only active scripts get Update.
        foreach (MonoBehaviour script in scripts)
        {
            if (script.gameObject.activeSelf)
            {
                script.SendMessage("Update");
            }
        }
        // LoadLevel only records a name, so the new scene is built once every Update in this frame
        // has run.
        if (Application.levelToLoad != null)
        {
            Load(Application.levelToLoad);
            Application.levelToLoad = null;
        }
        // A changed scene or a non-level scene prints only its name.
        if (scene != before || worm1 == null)
        {
            return "Scene: " + scene;
        }
        int stars = new[] { pontos.StarV1, pontos.StarV2, pontos.StarV3 }.Count(star => star.activeSelf);
        // An example output is "worm1 (0.1, 0.1) worm2 (-0.1, -0.1) Time: 1 stars 3".
        return "worm1 " + Position(worm1) + " worm2 " + Position(worm2) + " " + pontos.tempo.text + " stars " + stars;
    }

    static string Position(MonoBehaviour worm)
    {
        // A deactivated worm prints gone, and an active one prints its position rounded to one
        // decimal.
        return worm.gameObject.activeSelf ? worm.transform.position.ToString() : "gone";
    }

    public static void Main()
    {
        // Main prints the starting scene, then one output line for each input line until input
        // ends.
        Load("Splash");
        Console.WriteLine("Scene: " + scene);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Frame(line));
        }
    }
}
