// Test helpers: each test starts the game afresh with the prefs cleared, plays it through the
// host's frames and input, and fails on any error that a script reports.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    protected readonly StringWriter output = new StringWriter();
    readonly StringWriter errors = new StringWriter();
    protected const float Frame = 1f / 30f;

    protected Play()
    {
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
        Console.SetError(errors);
    }

    public void Dispose()
    {
        Assert.Equal("", errors.ToString());
    }

    /// <summary>
    /// Opens the game (its splash makes the kept AdManager), then loads this build index.
    /// </summary>
    protected static void Begin(int index)
    {
        Host.Start(0);
        if (index != 0)
        {
            Engine.Load(index);
        }
    }

    protected static int Scene
    {
        get { return SceneManager.GetActiveScene().buildIndex; }
    }

    protected static void Wait(float seconds)
    {
        Host.Wait(seconds);
    }

    protected static void Click(string name)
    {
        Assert.Equal("", Host.Click(name));
    }

    protected static void Tap(string name)
    {
        Assert.Equal("", Host.Tap(name));
    }

    protected static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    protected static T Get<T>(string name)
    {
        return Find(name).GetComponent<T>();
    }

    protected static string Text(string name)
    {
        return Get<Text>(name).text;
    }

    protected static bool On(string button)
    {
        return Get<Button>(button).interactable;
    }

    protected static void WaitFor(string name)
    {
        for (int n = 0; n < 900 && Find(name) == null; n++)
        {
            Wait(Frame);
        }
        Assert.NotNull(Find(name));
    }

    protected static void Near(Vector3 expected, Vector3 actual, float within)
    {
        Assert.InRange(actual.x, expected.x - within, expected.x + within);
        Assert.InRange(actual.y, expected.y - within, expected.y + within);
        Assert.InRange(actual.z, expected.z - within, expected.z + within);
    }
}
