/*
 * Runs a read-play-print loop. Run matches each line's first word and word count to one kind of
 * input, Press and Answer call a script method or a dialog button by reflection and then play one
 * frame, and Show prints the active objects. An exception from a command or a script is printed
 * and the loop goes on. The loop ends when input runs out or Application.Quit sets Engine.quit.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part that Unity plays: builds the scenes, loads scene 0 and plays it from a player's
/// commands, one a line, printing what the screen shows after each.
/// </summary>
public static class Program
{
    const string Help = "commands: wait S | tap X Y | back | press Type.Method | answer YES|NO|RATED|REMIND|DECLINED";

    public static void Main()
    {
        // Invariant culture, so "wait 0.5" parses on any machine and printed numbers always use a
        // dot.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Start();
        Show();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                Console.WriteLine("[error] " + e.Message);
            }
            if (!Engine.quit)
                Show();
        }
    }

    static void Run(string[] words)
    {
        string command = words.Length > 0 ? words[0] : "";
        // A wrong word count falls through to Help, and so does an empty line. "wait 0.5" plays
        // Math.Round(0.5 * 60) = 30 frames; tap and back play one frame each.
        if (command == "wait" && words.Length == 2)
            Engine.Play(float.Parse(words[1]));
        else if (command == "tap" && words.Length == 3)
            Engine.Frame(true, new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0));
        else if (command == "back")
            Engine.Frame(false, Vector3.zero, true);
        else if (command == "press" && words.Length == 2 && words[1].Contains('.'))
            Press(words[1].Substring(0, words[1].LastIndexOf('.')), words[1].Substring(words[1].LastIndexOf('.') + 1));
        else if (command == "answer" && words.Length == 2)
            Answer(words[1]);
        else
            Console.WriteLine(Help);
    }

    // What a button's click does: the public method of the scene's active component of that type,
    // then the rest of that frame.
    public static void Press(string typeName, string method)
    {
        Type type = typeof(SahneYonetimi).Assembly.GetType(typeName);
        // Takes the first active object, in creation order, whose component is of that type or
        // derives from it and, if that component is a Behaviour, is enabled.
        Component target = type == null ? null : Engine.Objects.Select(o => o.GetComponent(type)).FirstOrDefault(c => c && (!(c is Behaviour) || ((Behaviour)c).enabled));
        // Only a public instance method with no parameters is found.
        MethodInfo click = type == null ? null : type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
        if (target == null || click == null)
            Console.WriteLine("no button on screen does " + typeName + "." + method);
        else
            click.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
        // Played even when nothing was found. It is skipped when the method throws, because
        // DoNotWrapExceptions hands the script's own exception straight to Main.
        Engine.Frame();
    }

    public static void Answer(string button)
    {
        AndroidDialogResult result;
        // TryParse is case-sensitive here, so "yes" prints Help; a button the dialog does not have
        // is refused by Press.
        if (AndroidPopUp.open == null)
            Console.WriteLine("no dialog is open");
        else if (Enum.TryParse(button, out result))
            AndroidPopUp.open.Press(result);
        else
            Console.WriteLine(Help);
        Engine.Frame();
    }

    static void Show()
    {
        Console.WriteLine("-- screen: " + Engine.SceneName + ", camera at " + Camera.main.transform.position + " --");
        foreach (GameObject o in Engine.Objects)
        {
            Text text = o.GetComponent<Text>();
            Image image = o.GetComponent<Image>();
            SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
            if (text && text.enabled)
                Console.WriteLine("  text " + o.name + ": " + text.text);
            if (image && image.enabled)
                Console.WriteLine("  image " + o.name + ": " + (image.sprite ? image.sprite.name : "-") + ", alpha " + image.color.a);
            // Size is the sprite's size times the absolute scale, e.g. a 10 x 3 logo at scale 0.5
            // prints "5 x 1.5".
            if (sprite && sprite.isVisible)
                Console.WriteLine("  sprite " + o.name + " (" + sprite.sprite.name + ", " + sprite.bounds.size.x.ToString("0.##") + " x " + sprite.bounds.size.y.ToString("0.##") + ") at " + o.transform.position);
        }
    }
}
