// The Unity host's part: builds the scenes, sends Awake, Start and Update, turns commands into input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Starts in the menu, then runs one command per input line and prints the resulting state,
// stopping at end of input or once a quit has been requested.
Host.Load("menu");
while (!Application.quitRequested && Console.ReadLine() is string line)
{
    Host.Command(line);
    Console.WriteLine(Host.State());
}

public static class Host
{
    /// <summary>
    /// Holds the scene name from the last Load; Command puts it in front of the verb, so each verb
    /// works only in its own scene.
    /// </summary>
    public static string scene;
    public static MainMenu menu;
    public static Hair hair;
    /// <summary>
    /// Holds the objects that Send reaches; each Load replaces this array, so objects from the
    /// previous scene get no further messages.
    /// </summary>
    static GameObject[] objects;

    public static void Load(string name)
    {
        scene = name;
        var o = new GameObject();
        if (name == "menu")
        {
            menu = o.AddComponent<MainMenu>();
            menu.playgame = "game";
            menu.Rule = new GameObject();
            menu.Rule.SetActive(false);
            objects = new[] { o };
        }
        else
        {
            o.AddComponent<Rigidbody2D>();
            o.AddComponent<Collider2D>();
            hair = o.AddComponent<Hair>();
            (hair.jumpForce, hair.points, hair.Ground.value, hair.Die.value) = (5, 100, 1, 2);
            (hair.part, hair.part2, hair.part3, hair.hairreg, hair.super) = (new(), new(), new(), new(), new());
            (hair.score, hair.highScoreText, hair.Completed) = (new(), new(), new());
            hair.Completed.SetActive(false);
            hair.Completed.AddComponent<button>().mainscreen = "menu";
            // Completed is listed so that its button component also receives Awake, Start and
            // Update.
            objects = new[] { o, hair.Completed };
        }
        Send("Awake");
        Send("Start");
    }

    static void Send(string message)
    {
        foreach (var o in objects)
            o.SendMessage(message);
    }

    public static void Frame(bool click, LayerMask touching)
    {
        // The click flag stays as set until the next Frame, so a click passed once counts for that
        // Update round only.
        Input.mouseButtonDown = click;
        // A default mask has value 0 and touches no layer, which is what the air command passes.
        hair.GetComponent<Collider2D>().touchingLayers = touching.value;
        Send("Update");
    }

    public static void Command(string line)
    {
        var words = line.Split(' ');
        // The second word is the frame count, else 1: "ground 30" runs 30 frames, "ground" or
        // "ground x" runs one, and zero or a negative count runs none.
        int frames = words.Length > 1 && int.TryParse(words[1], out var n) ? n : 1;
        switch (scene + " " + words[0])
        {
            case "menu howto": menu.HowTo(); break;
            case "menu play": menu.Run(); break;
            case "menu quit": menu.quit(); break;
            case "game click": Frame(true, default); break;
            case "game die": Frame(false, hair.Die); break;
            case "game menu": hair.Completed.SendMessage("MainMenu"); break;
            case "game ground":
            case "game air":
                for (int i = 0; i < frames; i++)
                    Frame(false, words[0] == "air" ? default : hair.Ground);
                break;
        }
        // LoadLevel only records the name, so the scene switch happens here after the command.
        // Clearing the name first keeps the next command from loading it again.
        if (Application.requestedLevel is string next)
        {
            Application.requestedLevel = null;
            Load(next);
        }
    }

    public static string State()
    {
        if (scene == "menu")
            return "menu: rules shown " + menu.Rule.activeSelf;
        // One flag per object, in the order of the label below; part2 is not reported.
        var shown = new[] { hair.part, hair.part3, hair.hairreg, hair.super, hair.Completed }.Select(o => o.activeSelf ? 1 : 0);
        return $"game: {hair.score.text} | {hair.highScoreText.text} | velocity y {hair.GetComponent<Rigidbody2D>().velocity.y}"
            + $" | part part3 hairreg super Completed {string.Join(" ", shown)} | timeScale {Time.timeScale}";
    }
}
