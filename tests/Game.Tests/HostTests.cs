/*
 * Drives the menu scene through the command runner. Starting a new game switches to the game
 * scene, stores the save-system pref and shows company creation with the music object kept.
 * Quitting stores the language and both volume prefs before the run ends.
 */
using UnityEngine;
using Xunit;

public class HostTests
{
    [Fact]
    public void NewGameFromTheMenuLoadsTheGameSceneOnTheNewCompanyScreen()
    {
        Play.Start(Scenes.Menu);
        Play.Run("LevelLoader.LoadLevel 1");
        Assert.Equal(Scenes.Game, EngineLoop.ActiveScene);
        Assert.Equal(700, PlayerPrefs.GetInt("YeniSaveSistemi"));
        Play.Run("wait 1");
        GameStart gs = Play.Get<GameStart>();
        Assert.True(gs.CreateCompany.activeInHierarchy);
        Assert.False(gs.Ustmenu.activeSelf);
        Assert.NotNull(GameObject.Find("Müzik"));
    }

    [Fact]
    public void QuitFromTheMenuStoresTheSettingsAndEndsTheRun()
    {
        Play.Start(Scenes.Menu);
        Play.Run("LevelLoader.DilDrop = 2", "LevelLoader.MuzikSlider = 0.4", "LevelLoader.AudioSlider = 0.6", "LevelLoader.OyundanCik");
        Assert.True(Application.isQuitting);
        Assert.Equal(2, PlayerPrefs.GetInt("Dil"));
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("Müzik"));
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("Ses"));
    }
}
