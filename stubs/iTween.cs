// Replaces the iTween tweening library (outside code that no registry serves): written from its
// callers in src/, with only the calls, keys and curves that they use. Each tween is a script on
// the tweened object and runs on scaled game time, so a pause (Time.timeScale 0) freezes it.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, spring, easeInCirc, easeInBack, easeInSine, easeOutSine, easeInOutSine, easeOutElastic, easeInOutElastic }

    public enum LoopType { none, pingPong }

    enum Kind { Move, Scale, Rotate, Value }

    Kind kind;
    Hashtable args;
    bool isFrom, isLocal, running;
    float delay, time, elapsed;
    EaseType ease;
    LoopType loop;
    Vector3 start, end;

    /// <summary>Keys are read without regard to case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Move, false);
    public static void MoveFrom(GameObject target, Hashtable args) => Launch(target, args, Kind.Move, true);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Scale, false);
    public static void ScaleFrom(GameObject target, Hashtable args) => Launch(target, args, Kind.Scale, true);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Rotate, false);
    public static void RotateFrom(GameObject target, Hashtable args) => Launch(target, args, Kind.Rotate, true);

    /// <summary>Sends each value from "from" to "to" to the object's "onupdate" method.</summary>
    public static void ValueTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Value, false);

    static void Launch(GameObject target, Hashtable args, Kind kind, bool isFrom)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.isFrom = isFrom;
        tween.isLocal = args["islocal"] is bool local && local;
        tween.delay = Number(args, "delay", 0f);
        tween.time = Number(args, "time", 1f);
        tween.ease = args["easetype"] is EaseType e ? e : EaseType.linear;
        tween.loop = args["looptype"] is LoopType l ? l : LoopType.none;
        if (isFrom)
        {
            // The named values are set at once; the tween goes back to what the object had.
            tween.end = tween.Read();
            tween.Write(tween.Named(tween.end));
        }
    }

    static float Number(Hashtable args, string key, float otherwise) => args[key] == null ? otherwise : Convert.ToSingle(args[key]);

    Vector3 Named(Vector3 now) => new Vector3(Number(args, "x", now.x), Number(args, "y", now.y), Number(args, "z", now.z));

    Vector3 Read()
    {
        switch (kind)
        {
            case Kind.Move: return isLocal ? transform.localPosition : transform.position;
            case Kind.Scale: return transform.localScale;
            case Kind.Rotate: return isLocal ? transform.localEulerAngles : transform.eulerAngles;
            default: return new Vector3(Number(args, "from", 0f), 0, 0);
        }
    }

    void Write(Vector3 value)
    {
        if (kind == Kind.Move && isLocal) transform.localPosition = value;
        else if (kind == Kind.Move) transform.position = value;
        else if (kind == Kind.Scale) transform.localScale = value;
        else if (kind == Kind.Rotate && isLocal) transform.localEulerAngles = value;
        else if (kind == Kind.Rotate) transform.eulerAngles = value;
        else if (args["onupdate"] is string method) gameObject.SendMessage(method, value.x);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (!running)
        {
            if (elapsed < delay) return;
            elapsed -= delay;
            running = true;
            // A tween that starts replaces a running one of its kind on this object.
            foreach (iTween other in gameObject.components.OfType<iTween>().ToArray())
                if (other != this && other.running && other.kind == kind) Destroy(other);
            start = Read();
            if (kind == Kind.Value) end = new Vector3(Number(args, "to", 0f), 0, 0);
            else if (!isFrom) end = Named(start);
            if (kind == Kind.Rotate) end = start + new Vector3(Shortest(end.x - start.x), Shortest(end.y - start.y), Shortest(end.z - start.z));
        }
        float t = time > 0f ? Math.Min(elapsed / time, 1f) : 1f;
        Write(start + (end - start) * Ease(ease, t));
        if (t < 1f) return;
        if (loop == LoopType.pingPong)
        {
            (start, end) = (end, start);
            elapsed -= time;
            return;
        }
        Destroy(this);
        if (args["oncomplete"] is string method)
            (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(method);
    }

    /// <summary>
    /// The turn from one angle to another the short way round, in -180..180; an exact half turn
    /// goes the way the numbers run.
    /// </summary>
    static float Shortest(float degrees)
    {
        degrees %= 360f;
        return degrees > 180f ? degrees - 360f : degrees < -180f ? degrees + 360f : degrees;
    }

    /// <summary>The standard curves: the share of the way done at t, from 0 to 1.</summary>
    static float Ease(EaseType ease, float t)
    {
        const double back = 1.70158;
        double x = t;
        switch (ease)
        {
            case EaseType.spring: return (float)(1 - Math.Cos(x * Math.PI * 2.5) * Math.Exp(-6 * x));
            case EaseType.easeInCirc: return (float)(1 - Math.Sqrt(1 - x * x));
            case EaseType.easeInBack: return (float)((back + 1) * x * x * x - back * x * x);
            case EaseType.easeInSine: return (float)(1 - Math.Cos(x * Math.PI / 2));
            case EaseType.easeOutSine: return (float)Math.Sin(x * Math.PI / 2);
            case EaseType.easeInOutSine: return (float)((1 - Math.Cos(x * Math.PI)) / 2);
            case EaseType.easeOutElastic:
                return t >= 1f ? 1f : (float)(Math.Pow(2, -10 * x) * Math.Sin((x * 10 - 0.75) * 2 * Math.PI / 3) + 1);
            case EaseType.easeInOutElastic:
                if (t <= 0f || t >= 1f) return t;
                double wave = Math.Sin((20 * x - 11.125) * 2 * Math.PI / 4.5) / 2;
                return (float)(x < 0.5 ? -Math.Pow(2, 20 * x - 10) * wave : Math.Pow(2, 10 - 20 * x) * wave + 1);
            default: return t;
        }
    }
}
