using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh install would: no objects, no saved prefs, the game's statics as
/// they were at launch, and the example's scene builder as the host.
/// </summary>
public abstract class GameTest
{
    static readonly List<(FieldInfo field, object value)> launchStatics = typeof(GameManager).Assembly.GetTypes()
        .Where(t => t.Namespace == null && !t.IsGenericTypeDefinition)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToList();

    protected readonly StringWriter Log = new StringWriter();

    protected GameTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        foreach (var (field, value) in launchStatics) field.SetValue(null, value);
        Engine.SceneLoader = Scenes.Load;
        Console.SetOut(Log);
    }

    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Step();
    }

    /// <summary>The game scene as the menu leaves for it.</summary>
    protected static void Play(int level = 1, int ball = 1)
    {
        StaticVariables.my_levelSelected = level;
        StaticVariables.my_ballSelected = ball;
        Load("BallGame_Iron");
    }

    /// <summary>A script on a new object with a collider, its object fields filled as a scene would (arrays with four).</summary>
    protected static T Make<T>() where T : MonoBehaviour, new()
    {
        T script = new GameObject(typeof(T).Name).AddComponent<T>();
        script.gameObject.AddComponent<BoxCollider>();
        foreach (FieldInfo f in typeof(T).GetFields())
            if (f.FieldType == typeof(GameObject)) f.SetValue(script, Part(script, f.Name));
            else if (f.FieldType == typeof(GameObject[]))
                f.SetValue(script, Enumerable.Range(0, 4).Select(i => Part(script, f.Name + i)).ToArray());
        return script;
    }

    static GameObject Part(MonoBehaviour owner, string name)
    {
        GameObject part = new GameObject(owner.GetType().Name + "." + name);
        part.transform.SetParent(owner.transform);
        part.transform.localPosition = new Vector3(0.3f, 0.6f, 0.9f);
        part.AddComponent<BoxCollider>();
        return part;
    }

    /// <summary>The parts a script moves: the first of each filled field, or its own object.</summary>
    protected static IEnumerable<GameObject> Targets(MonoBehaviour script)
    {
        GameObject[] parts = script.GetType().GetFields().Select(f => f.GetValue(script))
            .Select(v => v as GameObject ?? (v as GameObject[])?.FirstOrDefault()).Where(o => o != null).ToArray();
        return parts.Length > 0 ? parts : new[] { script.gameObject };
    }

    protected static string State(GameObject o) =>
        $"{o.transform.localPosition} {o.transform.localScale} {o.transform.localEulerAngles}";

    /// <summary>Fails for each target that stands still through the seconds after the first.</summary>
    protected static void AssertStillMoving(float after, float seconds, params MonoBehaviour[] scripts)
    {
        GameObject[] targets = scripts.SelectMany(Targets).ToArray();
        Engine.Run(after);
        string[] before = targets.Select(State).ToArray();
        HashSet<GameObject> moved = new HashSet<GameObject>();
        for (float t = 0; t < seconds; t += 0.02f)
        {
            Engine.Step();
            moved.UnionWith(targets.Where((o, i) => State(o) != before[i]));
        }
        Assert.Empty(targets.Except(moved).Select(o => o.name));
    }

    /// <summary>Steps for up to the seconds given; fails unless the value comes to each point in turn.</summary>
    protected static void AssertVisits(float seconds, Func<Vector3> read, params Vector3[] points)
    {
        int reached = 0;
        for (float t = 0; t < seconds && reached < points.Length; t += 0.02f)
        {
            Engine.Step();
            if (Vector3.Distance(read(), points[reached]) < 0.01f) reached++;
        }
        Assert.Equal(points.Length, reached);
    }

    protected static float Near(float value) => MathF.Round(value, 2);
}
