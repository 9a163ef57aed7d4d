/*
 * Each test drives a Host only through its text commands and checks the state line it returns, so
 * every expected number passes through the invariant-culture formatting in Host.State. Main2
 * reaches the game scene by sending "play" to a new menu. Application.quitCalled, Input.axes,
 * SceneManager.loaded and MoveBackGround.movespeed are static, so their values carry over from one
 * test to the next.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// The scene switch happens inside this Run call, when Host picks up the pending scene name.
    /// </summary>
    static Host Main2()
    {
        var host = new Host();
        host.Run("play");
        return host;
    }

    [Fact]
    public void PlayOpensMain2FromMenu()
    {
        var host = new Host();
        // Quit is handled only in Main2, so the menu ignores it.
        Assert.Equal("scene Menu", host.Run("quit"));
        Assert.StartsWith("Main2 x=0 scroll=0.1 speed=10 ", host.Run("play"));
    }

    [Fact]
    public void QuitQuitsTheApplication()
    {
        Main2().Run("quit");
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void BackgroundScrollsLeftFromTheStartSpeed()
    {
        // The test expects this earlier value to be replaced by 0.1 when Main2 loads; the expected
        // x is -(0.1 × 0.5) = -0.05.
        MoveBackGround.movespeed = 5;
        Assert.StartsWith("Main2 x=-0.05 scroll=0.1 ", Main2().Run("frame 0 0 0.5"));
    }

    [Fact]
    public void PlayerMovesWithTheAxesAndFaces()
    {
        var host = Main2();
        Assert.Contains("velocity=(-10,0) moving=True flipX=True", host.Run("frame -1 0 0.1"));
        Assert.Contains("velocity=(0,0) moving=False flipX=True", host.Run("frame 0 0 0.1"));
        Assert.Contains("velocity=(-10,10) moving=True flipX=False", host.Run("frame -1 1 0.1"));
    }

    [Fact]
    public void PickupsChangeSpeedsAndEndTheGame()
    {
        var host = Main2();
        Assert.StartsWith("destroyed good; Main2 x=0 scroll=0.4 speed=20 ", host.Run("hit good"));
        // "Good" differs from "good" only in case, and the expected line has no destroyed prefix
        // and unchanged speeds.
        Assert.StartsWith("Main2 x=0 scroll=0.4 speed=20 ", host.Run("hit Good"));
        Assert.StartsWith("destroyed bad; Main2 x=0 scroll=0.3 speed=17 ", host.Run("hit bad"));
        // A low speed set just before a bad hit is expected to lead to the Lose scene.
        host.player.speed = 3;
        Assert.Equal("destroyed bad; scene Lose", host.Run("hit bad"));
        Assert.Equal("destroyed bad; scene Lose", Main2().Run("hit bad"));
        Assert.Equal("scene win", Main2().Run("hit firewall"));
    }

    [Fact]
    public void TimerShowsRoundedSecondsAndLosesAtZero()
    {
        var host = Main2();
        host.timer.startingTime = 1.4f;
        // 1.4 - 0.8 leaves 0.6, which rounds to 1; the next 0.6 second frame reaches zero and is
        // expected to load Lose.
        Assert.EndsWith(" time=1", host.Run("frame 0 0 0.8"));
        Assert.Equal("scene Lose", host.Run("frame 0 0 0.6"));
    }
}
