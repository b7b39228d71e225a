/*
 * Drives Program.Main with scripted commands, redirecting the console and splitting the output
 * into one screen line per command, then checks those lines or the scene objects left afterwards.
 * Main resets the scene list and Application.isPlaying on each run, but Time.timeScale is static
 * and carries over between runs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    static string[] Play(string commands)
    {
        StringWriter screen = new();
        Console.SetIn(new StringReader(commands));
        Console.SetOut(screen);
        Program.Main();
        return screen.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void MenuButtonsOpenTheirScenes()
    {
        // Each screen line begins with the scene name: credits gives Credits, back gives Start,
        // and start gives Game.
        Assert.Equal(new[] { "Credits", "Start", "Game" }, Play("credits\nback\nstart").Select(s => s.Split(' ')[0]));
    }

    [Fact]
    public void SpaceLiftsThePlayer()
    {
        // With timeScale 0, Frame skips FixedUpdate, so no FixedUpdate call changes the speed
        // shown.
        Time.timeScale = 0;
        // Index 1 is the line printed after space. The trailing space makes 20 the whole value
        // before the next separator.
        Assert.Contains("speed 20 ", Play("start\nspace")[1]);
    }

    [Fact]
    public void EachGapPassedScoresAPoint()
    {
        Assert.StartsWith("Game | score 2 ", Play("start\npass\npass")[2]);
    }

    [Fact]
    public void ObstaclesComeMoveLeftAndGoPastTheDeadZone()
    {
        Assert.EndsWith("obstacles 1", Play("start\nwait 3\nwait 40")[1]);
        // This reads the scene state Main left behind after the last command, "wait 40".
        GameObject[] obstacles = SceneManager.objects.Where(o => o.GetComponent<ObjectMovement>() != null).ToArray();
        Assert.All(obstacles, o => Assert.InRange(o.transform.position.x, -35f, 30f));
        Assert.Contains(obstacles, o => o.transform.position.x < 0);
    }

    [Fact]
    public void SpeedVaryChangesAfterItsDelay()
    {
        Play("start\nwait 11");
        float speedVary = GameObject.Find("GameManager").GetComponent<Manager>().speedVary;
        Assert.NotEqual(0f, speedVary);
        Assert.InRange(speedVary, -0.2f, 0.3f);
    }

    [Fact]
    public void HittingAnObstacleEndsTheRoundAndSpaceAndContactsThenChangeNothing()
    {
        string[] screen = Play("start\nhit\nspace\npass\nhit");
        Assert.Equal("Game | score 0 | speed 0 | obstacles 0 | game over | sound playerdeath", screen[1]);
        Assert.Equal(screen[1], screen[4]);
    }

    [Fact]
    public void RestartBeginsAFreshRound()
    {
        Assert.Equal("Game | score 0 | speed 0 | obstacles 0", Play("start\nwait 3\npass\nhit\nrestart")[4]);
    }

    [Fact]
    public void QuitEndsPlay()
    {
        // Quit ends the loop, so space is never read, and only the start, hit and quit lines are
        // printed.
        Assert.Equal(3, Play("start\nhit\nquit\nspace").Length);
    }
}
