// Stand-in for the iTween library, which is not served here: MoveTo, ScaleTo and RotateTo move the
// value from where it is to the target over game time, all easing linear. Each tween is a component
// of its object, so it goes with the object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum LoopType { none, pingPong }
    public enum EaseType { linear, easeOutSine, easeOutBounce, easeOutElastic }

    string kind;
    Hashtable args;
    Vector3 from, to;
    float time, elapsed;
    bool pingPong;

    /// <summary>Keys are matched without regard to case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }
    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }

    /// <summary>Ends every tween of the object where it stands.</summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>()) tween.End();
    }

    /// <summary>A new tween replaces the object's tween of the same kind.</summary>
    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            if (tween.kind == kind) tween.End();
        iTween added = target.AddComponent<iTween>();
        added.kind = kind;
        added.args = args;
    }

    void End()
    {
        enabled = false;
        Destroy(this);
    }

    Vector3 Value
    {
        get { return kind == "move" ? transform.position : kind == "scale" ? transform.localScale : transform.eulerAngles; }
        set
        {
            if (kind == "move") transform.position = value;
            else if (kind == "scale") transform.localScale = value;
            else transform.eulerAngles = value;
        }
    }

    void Start()
    {
        from = Value;
        to = args.ContainsKey("position") ? (Vector3)args["position"] : from;
        if (args.ContainsKey("x")) to.x = (float)args["x"];
        if (args.ContainsKey("y")) to.y = (float)args["y"];
        if (args.ContainsKey("z")) to.z = (float)args["z"];
        time = args.ContainsKey("speed") ? (to - from).magnitude / (float)args["speed"]
            : args.ContainsKey("time") ? (float)args["time"] : 1f;
        pingPong = args.ContainsKey("looptype") && (LoopType)args["looptype"] == LoopType.pingPong;
    }

    /// <summary>pingPong goes to the target and back for ever; otherwise the tween ends there.</summary>
    void Update()
    {
        elapsed += Engine.DeltaTime;
        float t = time > 0f ? elapsed / time : 1f;
        if (pingPong)
        {
            t %= 2f;
            if (t > 1f) t = 2f - t;
        }
        else if (t >= 1f)
        {
            t = 1f;
            End();
        }
        Value = from + (to - from) * t;
    }
}
