using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is global, one scene at a time, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads a scene through the example's builders and drives it with the start's commands.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected SceneTest()
    {
        Console.SetOut(output);
        Time.timeScale = 1f;
        PlayerPrefs.DeleteAll();
    }

    public void Dispose() => Console.SetOut(console);

    protected string Load(string scene, params string[] commands)
    {
        Scenes.Start(scene);
        return Run(commands);
    }

    /// <summary>
    /// Runs the commands and returns what was printed since the last call.
    /// </summary>
    protected string Run(params string[] commands)
    {
        foreach (var command in commands) Commands.Run(command);
        var printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }

    protected static GameObject Get(string name) => Commands.Find(name);
    protected static T Get<T>(string name) => Commands.Find(name).GetComponent<T>();

    protected static void InOrder(string printed, params string[] lines)
    {
        int at = 0;
        foreach (var line in lines)
        {
            at = printed.IndexOf(line, at, StringComparison.Ordinal);
            Assert.True(at >= 0, $"'{line}' missing or out of order in:\n{printed}");
            at += line.Length;
        }
    }
}
