// The start: a console host that does Unity's part for the game's scripts. It loads each level
// (Levels), runs frames with time, and turns the commands it reads into mouse events.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Host
{
    readonly TextWriter output;

    public static void Main()
    {
        var host = new Host(Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null) host.Run(line);
    }

    /// <summary>Starts on level 0.</summary>
    public Host(TextWriter output)
    {
        this.output = output;
        Engine.Start(Levels.Build, output);
    }

    public void Run(string line)
    {
        // Only the first word is the command. The name is the rest of the trimmed line after that
        // word, so names with spaces stay whole: "click  Bone 12" splits into click, Bone and 12,
        // and the name is "Bone 12".
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string name = line.Trim().Substring(words[0].Length).Trim();
        GameObject target;
        switch (words[0])
        {
            case "click":
                // Press and Release each run one frame. A click therefore takes two frames: the
                // mouse moves to the object's position and OnMouseDown is sent, then OnMouseUp is
                // sent.
                if (Found(name, out target)) { Engine.Press(target); Engine.Release(); }
                break;
            case "down":
                if (Found(name, out target)) Engine.Press(target);
                break;
            case "move":
                // Both numbers are parsed with the invariant culture, so they use a dot for
                // decimals. In the one frame that follows, an object held since "down" gets
                // OnMouseDrag at the new position.
                Engine.MousePosition = new Vector3(Number(words[1]), Number(words[2]));
                Engine.Frame();
                break;
            case "up":
                Engine.Release();
                break;
            case "wait":
                // Frames run at 60 per second, so "wait 2.5" runs Math.Round(150) = 150 frames. A
                // zero or negative time runs none.
                for (int i = (int)Math.Round(Number(words[1]) * 60); i > 0; i--) Engine.Frame();
                break;
            case "show":
                if (Found(name, out target)) output.WriteLine(Show(target));
                break;
            case "add":
                Add(words);
                break;
            default:
                output.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    /// <summary>
    /// GameObject.Find gives the first object in Engine.Objects with that exact name, children
    /// included. When there is none, this prints "no object NAME" and returns false, so the command
    /// does nothing more.
    /// </summary>
    bool Found(string name, out GameObject target)
    {
        target = GameObject.Find(name);
        if (target == null) output.WriteLine("no object " + name);
        return target != null;
    }

    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    /// <summary>
    /// Values under 0.005 in size print as 0, so -0.001 shows "0" and not "-0". Others keep at most
    /// two decimals and no trailing zeros: 3 prints "3" and 1.5 prints "1.5".
    /// </summary>
    static string Text(float value) { return (Math.Abs(value) < 0.005f ? 0f : value).ToString("0.##", CultureInfo.InvariantCulture); }

    static string Text(Vector3 v) { return "(" + Text(v.x) + ", " + Text(v.y) + ", " + Text(v.z) + ")"; }

    /// <summary>One line of the object's state.</summary>
    static string Show(GameObject target)
    {
        // The fields always come in this order: name, world position, local scale and rotation.
        // Each later part appears only when the object has that component. The drag part is always
        // written, as yes or no.
        var parts = new List<string> { target.name, "pos=" + Text(target.transform.position), "scale=" + Text(target.transform.localScale), "rot=" + Text(target.transform.eulerAngles) };
        var sprite = target.GetComponent<tk2dSprite>();
        if (sprite != null)
            parts.Add("sprite=" + (sprite.spriteId < 0 ? "-" : sprite.Collection.spriteNames[sprite.spriteId]) + " alpha=" + Text(sprite.color.a));
        var button = target.GetComponent<tk2dButton>();
        if (button != null) parts.Add("button=" + (button.enabled ? "enabled" : "disabled"));
        if (target.audio != null) parts.Add("sound=" + (target.audio.isPlaying ? "playing" : "stopped"));
        if (target.particleSystem != null) parts.Add("particles=" + (target.particleSystem.isPlaying ? "playing" : "stopped"));
        var animator = target.GetComponent<tk2dSpriteAnimator>();
        if (animator != null) parts.Add("animation=" + (animator.Playing ? "playing" : "stopped"));
        if (target.renderer != null) parts.Add("order=" + target.renderer.sortingOrder);
        parts.Add("drag=" + (target.GetComponent<Drag>() != null ? "yes" : "no"));
        return string.Join(" ", parts);
    }

    /// <summary>add NAME Type... [field=value...]: Parent/Child makes a child; fields are set as the inspector would.</summary>
    void Add(string[] words)
    {
        // Each segment of the path is looked up by name under the object found so far, starting at
        // the root. A missing segment is made with Levels.Make, which gives it a renderer only,
        // and is parented there. For example, "Tray/Lid" reuses a root Tray if there is one and
        // makes Lid under it.
        GameObject target = null;
        foreach (string part in words[1].Split('/'))
        {
            Transform parent = target == null ? null : target.transform;
            target = Engine.Objects.FirstOrDefault(o => o.name == part && o.transform.parent == parent);
            if (target == null) (target = Levels.Make(part)).transform.parent = parent;
        }
        var added = new List<Component>();
        foreach (string word in words.Skip(2))
        {
            int equals = word.IndexOf('=');
            if (equals < 0)
            {
                // A type name is looked up in the assembly that holds Drag, first as written and
                // then with "UnityEngine." in front. Adding the component runs its Awake at once.
                // Start waits for the next frame, so fields set later in this command are in place
                // before Start.
                Type type = typeof(Drag).Assembly.GetType(word) ?? typeof(Drag).Assembly.GetType("UnityEngine." + word);
                if (type == null) output.WriteLine("no type " + word);
                else added.Add(target.AddComponent(type));
                continue;
            }
            // A field word only touches components named before it in the same command, so order
            // matters. A field word placed before any type word changes nothing.
            string field = word.Substring(0, equals), value = word.Substring(equals + 1);
            foreach (var component in added)
            {
                // Every component added so far that has a public field of this name gets the
                // value. Components without such a field are skipped without a message.
                var info = component.GetType().GetField(field);
                if (info == null) continue;
                // A GameObject field gets the object found by that name, or null when there is
                // none. Any other field gets the value parsed as a number and then converted, so
                // "speed=2" on an int field sets 2.
                info.SetValue(component, info.FieldType == typeof(GameObject) ? (object)GameObject.Find(value)
                    : Convert.ChangeType(Number(value), info.FieldType, CultureInfo.InvariantCulture));
            }
        }
    }
}
