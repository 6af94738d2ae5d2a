/*
 * Checks that the HowToPlay scene's GifPlayer changes frame on real time, stepping every 0.3 s
 * even when Time.timeScale is 0.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EngineTests
{
    [Fact]
    public void GifPlayerStepsEveryThreeTenthsOfRealTimeAlsoWhenTheGameIsPaused()
    {
        Play.Start(Scenes.HowToPlay);
        GifPlayer gif = Play.Get<GifPlayer>("GifPlayer");
        Assert.Equal(1, gif.GifInt);
        // From frame 1 it holds at 0.28 s and reaches frame 0 by 0.32 s.
        Time.timeScale = 0;
        Play.Run("wait 0.28");
        Assert.Equal(1, gif.GifInt);
        Play.Run("wait 0.04");
        Assert.Equal(0, gif.GifInt);
        Play.Run("wait 0.02");
        Assert.Same(gif.GifImages[0], gif.Image.sprite);
    }
}
