/*
 * Drives Game.Main with scripted console keys, then steps more frames through Time.Frame and
 * checks the level. Start resets the static quit flag that an earlier quit leaves false, runs Main
 * to the end of its keys and plays one 0.1 s frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The jobs, in the scenes of Main.</summary>
public class GameTests
{
    /// <summary>
    /// Gives null when there is none and throws when there are several.
    /// </summary>
    static T Find<T>() => Object.FindObjectsOfType<T>().SingleOrDefault();

    static Jump Start(string keys = "p")
    {
        Application.isPlaying = true;
        System.Console.SetIn(new System.IO.StringReader(keys));
        Game.Main();
        Time.Frame(0.1f);
        return Find<Jump>();
    }

    [Fact]
    public void PlayAndQuit()
    {
        Assert.NotNull(Start());
        Assert.Null(Start("qp"));
    }

    [Fact]
    public void PlatformsSpawnAndSlide()
    {
        Object.Destroy(Start().gameObject);
        Assert.Equal(new Vector3(0, -3.2f, 0), Find<GroundMouvement>().transform.position);
        Time.Frame(1.8f);
        Time.Frame(0.2f);
        Time.Frame(0.5f);
        var spawned = Find<GroundMouvement>().transform.position;
        Assert.Equal(5, spawned.x, 3);
        Assert.InRange(spawned.y, -3.2f, 0);
    }

    [Fact]
    public void DoubleJump()
    {
        var player = Start();
        for (var i = 0; i < 3; i++) Time.Frame(0.01f, KeyCode.Space);
        player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D());
        Time.Frame(0.01f, KeyCode.Space);
        // 0.14 s is the 0.1 s frame of Start plus four 0.01 s frames, so after gravity the jumps
        // together are expected to add 30.
        Assert.Equal(30 - 9.81f * 0.14f, player.player.velocity.y, 3);
    }

    [Fact]
    public void LoseReloads()
    {
        var player = Start();
        // The player falls from y -2.10 to about -12.89, leaving the visible box it was in last
        // frame, and the level is expected to reload.
        Time.Frame(1);
        Assert.NotSame(player, Object.FindObjectsOfType<Jump>().Single());
    }

    [Fact]
    public void ScoreCountsSeconds()
    {
        Object.Destroy(Start().gameObject);
        Time.Frame(1);
        Time.Frame(1);
        Assert.Equal("1 score", Find<Score>().scoreText.text);
    }
}
