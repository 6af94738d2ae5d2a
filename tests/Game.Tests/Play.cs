// Drives the game as the host does: scenes from the host's own scene code, typed commands, frames.
using System;
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    /// <summary>Starts at a scene with empty PlayerPrefs in memory and a fixed random seed.</summary>
    public static void Start(int scene)
    {
        PlayerPrefs.DeleteAll();
        SteamUserStats.ResetAll();
        UnityEngine.Random.InitState(1);
        Commands.Start(scene, null);
    }

    /// <summary>Runs commands, one a line; fails on an error in a command or an exception in a script.</summary>
    public static string Run(params string[] lines)
    {
        string output = string.Concat(lines.Select(Commands.Run));
        Assert.DoesNotContain("error:", output);
        Assert.Empty(EngineLoop.Errors);
        return output;
    }

    public static T Get<T>(string objectName = "Olaylar") where T : Component
    {
        return GameObject.Find(objectName).GetComponent<T>();
    }

    /// <summary>The game scene, loaded from the menu as the player's "new game" does (the menu's music object comes along).</summary>
    public static GameStart GameScene()
    {
        Start(Scenes.Menu);
        Run("LevelLoader.LoadLevel 1");
        return Get<GameStart>();
    }

    /// <summary>The game scene with a company made and the map open, as after OyunaBasla.</summary>
    public static GameStart NewGame(string company = "Fizz")
    {
        GameScene();
        Run("GameStart.sirketismigir = " + company, "GameStart.OyuncuIsmi = Ada", "GameStart.OyunaBasla");
        return Get<GameStart>();
    }
}
