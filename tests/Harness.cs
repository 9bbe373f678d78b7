using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no saved values and drives the example's scenes with typed commands.
/// </summary>
public abstract class Harness
{
    static bool registered;
    readonly List<string> output = new List<string>();

    protected Harness()
    {
        if (!registered)
        {
            Scenes.Register();
            registered = true;
        }
        PlayerPrefs.DeleteAll();
        Host.Errors.Clear();
        Host.Print = output.Add;
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    protected string Do(params string[] commands)
    {
        output.Clear();
        foreach (string command in commands) Commands.Run(command);
        return string.Join("\n", output);
    }

    /// <summary>The line that "show" prints for the active object of that name, or null.</summary>
    protected string Line(string name)
    {
        return Do("show").Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l == name || l.StartsWith(name + " "));
    }
}

public abstract class MissionHarness : Harness
{
    /// <summary>Plays a level (counted from 0) from the level select, as a menu start.</summary>
    protected void FromMenu(int level)
    {
        if (PlayerPrefManager.GetCompletedLevel() < level) PlayerPrefManager.SetCompletedLevel(level);
        Do("load 3 - LevelSelect", "wait 0.1", "click Level" + (level + 1), "click PlayLevelButton", "wait 1");
    }

    protected static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }
}
