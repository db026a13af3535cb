// The start: builds the game's scenes from code and plays them from typed input, doing Unity's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static System.FormattableString;

public static class Host
{
    /// <summary>
    /// Loads the scene named by the first argument, or Start, and answers each input line with one
    /// screen line until ReadLine gives null at the end of input; an unknown scene name throws from
    /// the dictionary lookup in Engine.Load.
    /// </summary>
    public static void Main(string[] args)
    {
        Scenes();
        Engine.Load(args.Length > 0 ? args[0] : "Start");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(line));
        }
    }

    // The six scenes, as the game's Unity scenes hold them.
    public static void Scenes()
    {
        Engine.scenes["Start"] = () =>
        {
            var move = Label("Select", "Select").gameObject.AddComponent<TextMoveScript>();
            move.Explain1 = Label("Explain1", "Danmaku: dodge what flies at you");
            move.Explain2 = Label("Explain2", "Sabaku: cross the desert before your speed runs out");
            new GameObject("DanmakuButton").AddComponent<ScriptD>();
            new GameObject("SabakuButton").AddComponent<ScriptC>();
        };
        Engine.scenes["Danmaku"] = () =>
        {
            Make("Player", "Player").AddComponent<PlayerScript>();
            // Made not live, the enemy stays out of Engine.objects, so it never updates, collides
            // or shows; CreatorScript is handed it to copy, as the asteroid, snack and portion
            // prefabs below are handed to theirs.
            var enemy = Make("Enemy", "enemy", false);
            enemy.AddComponent<EnemyScript>();
            new GameObject("Creator").AddComponent<CreatorScript>().enemy = enemy;
            var asteroid = Make("Asteroid", "asteroid", false);
            asteroid.AddComponent<enemy2Script>();
            asteroid.AddComponent<CollisionScript>();
            new GameObject("Creator2").AddComponent<enemy2Creator>().enemy2 = asteroid;
            var time = Label("Time", "");
            time.gameObject.AddComponent<timeScript>().timer = time;
        };
        Engine.scenes["Sabaku"] = () =>
        {
            var player = Make("Player", "Player");
            player.AddComponent<Rigidbody>();
            player.AddComponent<Renderer>();
            // Setting it here works because Start and Update run only once Engine.Frame is called,
            // so this value is in place before the first frame.
            player.AddComponent<Player2Script>().LocalGravity = new Vector3(0, -1, 0);
            Make("Terrain", "terrain");
            new GameObject("Snacks").AddComponent<SnacksScript>().G = Make("Snack", "snack", false);
            new GameObject("Portions").AddComponent<PortionScript>().P = Make("Portion", "portion", false);
            var speed = Label("Speed", "");
            speed.gameObject.AddComponent<speedScript>().speed = speed;
            // Camera.main looks for this tag on an object with a Camera component, which is how
            // Show finds the camera's angles.
            var camera = Make("Main Camera", "MainCamera");
            camera.AddComponent<Camera>();
            camera.AddComponent<RotateCamera>();
        };
        Engine.scenes["GameOver"] = () => new GameObject("Retry").AddComponent<RetryScript>();
        Engine.scenes["GameOver2"] = () =>
        {
            new GameObject("Retry").AddComponent<Retry2Script>();
            var score = Label("Score", "");
            score.gameObject.AddComponent<Score2Script>().result = score;
        };
        Engine.scenes["Clear"] = () => new GameObject("Clear").AddComponent<ClearScript2>();
    }

    /// <summary>
    /// The tag is how Run finds the player and what it collides with, and how Show groups its
    /// counts.
    /// </summary>
    static GameObject Make(string name, string tag, bool live = true) => new GameObject(name, live) { tag = tag };

    static Text Label(string name, string text)
    {
        var t = new GameObject(name).AddComponent<Text>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// Gives the first match in creation order, or null; among clones of one tag, the oldest live
    /// one is picked.
    /// </summary>
    static GameObject Find(Func<GameObject, bool> match) => Engine.objects.FirstOrDefault(match);

    // One typed line, then what the screen shows.
    public static string Run(string line)
    {
        // Empty entries are dropped so extra spaces shift no words; a blank line has no words and
        // ends as cannot read.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 2 && (w[0] == "hit" || w[0] == "leave"))
        {
            var player = Find(o => o.tag == "Player");
            var other = Find(o => o.tag == w[1]);
            if (player == null || other == null)
            {
                return "nothing here to touch: " + line;
            }
            Engine.Collide(player, other, w[0] == "hit" ? "OnCollisionEnter" : "OnCollisionExit");
        }
        else if (w.Length == 2 && w[0] == "press" && Find(o => o.name == w[1]) is GameObject button)
        {
            button.SendMessage("Click");
        }
        else if (w.Length > 0 && int.TryParse(w[0], out int n) && Hold(w.Skip(1)))
        {
            // The same held input lasts all n frames, so 60 UpArrow is one second of holding
            // UpArrow; a count of 0 or less runs no frame but still shows the screen.
            for (int i = 0; i < n; i++)
            {
                Engine.Frame();
            }
        }
        else
        {
            return "cannot read: " + line;
        }
        // Carries out a destroy or LoadScene that a hit or press asked for before the screen is
        // read.
        Engine.Flush();
        return Show();
    }

    /// <summary>
    /// Replaces all held input, so keys stay down only for their own line's frames and a bare count
    /// releases everything; words are case-sensitive KeyCode names, Mouse0, MouseX=v or MouseY=v.
    /// </summary>
    static bool Hold(IEnumerable<string> words)
    {
        Input.keys.Clear();
        Input.axes.Clear();
        Input.mouse0 = false;
        foreach (var w in words)
        {
            var kv = w.Split('=');
            if (w == "Mouse0")
            {
                Input.mouse0 = true;
            }
            else if (Enum.TryParse(w, out KeyCode key) && !char.IsDigit(w[0]))
            {
                // Enum.TryParse also accepts numeric strings, so a word starting with a digit is
                // refused as a key.
                Input.keys.Add(key);
            }
            else if (kv.Length == 2 && (kv[0] == "MouseX" || kv[0] == "MouseY")
                && float.TryParse(kv[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float v))
            {
                // Stored under the spaced axis names that Input.GetAxis is asked for; the
                // invariant culture reads 0.5 the same on every machine.
                Input.axes[kv[0] == "MouseX" ? "Mouse X" : "Mouse Y"] = v;
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The scene name comes first, then the player's position and, with a Renderer, its colour, the
    /// main camera's angles, each enabled label as name: text, and a count per other tag; GameOver
    /// has none of these and shows just its name.
    /// </summary>
    public static string Show()
    {
        var s = Engine.scene;
        var player = Find(o => o.tag == "Player");
        if (player != null)
        {
            var p = player.transform.position;
            s += Invariant($" | Player ({p.x:F2}, {p.y:F2}, {p.z:F2})");
            if (player.GetComponent<Renderer>() is Renderer r)
            {
                var c = r.material.color;
                s += Invariant($" RGBA({c.r:F3}, {c.g:F3}, {c.b:F3}, {c.a:F3})");
            }
        }
        if (Camera.main is Camera camera)
        {
            var a = camera.transform.eulerAngles;
            s += Invariant($" | Camera ({a.x:F1}, {a.y:F1}, {a.z:F1})");
        }
        foreach (var t in Engine.objects.Select(o => o.GetComponent<Text>()).Where(t => t != null && t.enabled))
        {
            s += " | " + t.gameObject.name + ": " + t.text;
        }
        // Prefabs are not live, so only scene objects count; Sabaku, for example, adds terrain 1
        // and MainCamera 1.
        foreach (var g in Engine.objects.Where(o => o.tag != "Player" && o.tag != "Untagged").GroupBy(o => o.tag))
        {
            s += " | " + g.Key + " " + g.Count();
        }
        return s;
    }
}
