/*
 * Plays the game through play.type as a player would, then checks the printed screen text and the
 * positions of objects. The engine is static, so the constructor resets the stored high score and
 * reloads the menu, and each test starts from the same state. Each test leaves the menu with
 * startgame. It then runs frames, steers, presses Escape or calls buttons by name.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine state is static, so the jobs stand in one class.
public class gametests
{
    public gametests()
    {
        PlayerPrefs.SetInt("highscore", 0);
        play.start();
    }

    /// <summary>
    /// The body is looked up on every use, because restarting the scene replaces the player.
    /// </summary>
    static Rigidbody player => Object.FindObjectOfType<movement>().rb;

    /// <summary>
    /// Gives the positions of active objects with the tag, in creation order, so the inactive
    /// templates are left out.
    /// </summary>
    static List<Vector3> placed(string tag) => Engine.objects.Where(g => g.active && g.tag == tag).Select(g => g.transform.position).ToList();

    [Fact]
    public void menu()
    {
        PlayerPrefs.SetInt("highscore", 12);
        Assert.Equal("menu: HIGH SCORE: 12", play.type("1"));
        Assert.Equal("howtoplay: ", play.type("howtoplay"));
        Assert.Equal("menu: HIGH SCORE: 12", play.type("backmenu"));
        Assert.Equal("exit: ", play.type("quit"));
        play.type("yes");
        Assert.True(Application.ended);
        Assert.Equal("menu: HIGH SCORE: 12", play.type("no"));
        Assert.Equal("game: 0", play.type("startgame"));
    }

    [Fact]
    public void run()
    {
        play.type("startgame");
        Assert.Equal("game: 2", play.type("104"));
        play.type("right");
        Assert.True(player.position.x > 0);
        Vector3 cam = Object.FindObjectOfType<cameraposition>().transform.position;
        Assert.Equal((player.position.x, player.position.y + 2, player.position.z - 5), (cam.x, cam.y, cam.z));
        Assert.Equal([0, 250, 500], placed("ground").Select(p => p.z));
        List<Vector3> obstacles = placed("obstacle").GetRange(0, 8);
        // Obstacles are expected every 30 units from the spawner's z of 30, each in a lane at x =
        // -6, 0 or 6.
        Assert.Equal(Enumerable.Range(1, 8).Select(i => i * 30f), obstacles.Select(p => p.z));
        Assert.All(obstacles, p => Assert.Contains(p.x, new[] { -6f, 0, 6 }));
    }

    [Fact]
    public void crash()
    {
        play.type("startgame");
        // The player is put 20 units behind the first obstacle, so a crash happens within the 300
        // frames.
        player.position = placed("obstacle")[0] + new Vector3(0, 0, -20);
        string over = play.type("300");
        Assert.False(Object.FindObjectOfType<movement>().enabled);
        // The backreference \1 requires the same number in the screen score, the final score and
        // the new high score.
        Assert.Matches(@"^game: (\d+) \| SCORE: \1 \| NEW HIGH SCORE: \1$", over);
        string best = over.Split(' ').Last();
        Assert.Equal("game: 0", play.type("restart"));
        Assert.Equal("game: 0 | SCORE: 0 | HIGH SCORE: " + best, play.type("endgame"));
        Assert.Equal("menu: HIGH SCORE: " + best, play.type("exit"));
    }

    [Fact]
    public void fall()
    {
        play.type("startgame");
        player.position = new Vector3(0, -3, 0);
        // With the player below the ground, a single frame is enough to bring up the score panel
        // with a score of 0.
        Assert.Equal("game: 0 | SCORE: 0 | HIGH SCORE: 0", play.type("1"));
    }

    [Fact]
    public void pause()
    {
        play.type("startgame");
        play.type("60");
        Assert.Equal("game: 1 | SCORE: 1 | HIGH SCORE: 0", play.type("Escape"));
        // While paused, 200 more frames leave the score at 1.
        Assert.Equal("game: 1 | SCORE: 1 | HIGH SCORE: 0", play.type("200"));
        Assert.Equal("game: 1", play.type("Escape"));
        play.type("Escape");
        Assert.Equal("game: 1", play.type("continuegame"));
        Assert.Equal("game: 2", play.type("50"));
        play.type("Escape");
        Assert.Equal("game: 0", play.type("retry"));
        Assert.Equal("game: 1", play.type("60"));
        play.type("Escape");
        Assert.Equal("menu: HIGH SCORE: 0", play.type("back"));
        Assert.Equal(1f, Time.timeScale);
    }
}
