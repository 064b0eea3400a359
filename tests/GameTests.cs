/*
 * Drives the game scripts through Program's static Load and Frame, or calls their methods directly
 * with SendMessage, and checks the returned text or the static finish flags. Each test starts with
 * Program.Load, which rebuilds the scene's scripts, and Run feeds empty lines so that only time
 * passes, one second per frame.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the scenes as the example host joins the scripts.
public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so Move.pFinal1 is cleared before every test;
    /// Move2.pFinal2 is not reset here.
    /// </summary>
    public GameTests()
    {
        Move.pFinal1 = false;
    }

    /// <summary>
    /// Sends the collision straight to the script, so unlike a hit line in Frame it skips the check
    /// that the worm is still active.
    /// </summary>
    static void Hit(MonoBehaviour worm, string tag)
    {
        worm.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject { tag = tag } });
    }

    /// <summary>
    /// Only the last frame's output is returned; with zero frames the result is the empty string.
    /// </summary>
    static string Run(int frames)
    {
        string line = "";
        for (int i = 0; i < frames; i++)
        {
            line = Program.Frame("");
        }
        return line;
    }

    [Fact]
    public void Splash_loads_its_scene_once_four_seconds_have_passed()
    {
        Program.Load("Splash");
        // After three one-second frames the scene is still Splash; the fourth frame brings the
        // change to Menu.
        Assert.Equal("Scene: Splash", Run(3));
        Assert.Equal("Scene: Menu", Run(1));
    }

    [Fact]
    public void Menu_clears_both_finish_flags()
    {
        // Both flags are set first, so the asserts show that loading Menu, whose Start runs inside
        // Load, clears them.
        Move.pFinal1 = true;
        Move2.pFinal2 = true;
        Program.Load("Menu");
        Assert.False(Move.pFinal1);
        Assert.False(Move2.pFinal2);
    }

    [Fact]
    public void Button_loads_its_scene_on_a_left_click_only()
    {
        Program.Load("Game Over");
        // A key alone loads nothing; click sets Input.mouseDown, which GetMouseButtonDown(0)
        // reports.
        Assert.Equal("Scene: Game Over", Program.Frame("W"));
        Assert.Equal("Scene: Menu", Program.Frame("click"));
    }

    [Fact]
    public void Keys_move_worm1_and_worm2_the_opposite_way()
    {
        Program.Load("game1");
        Assert.StartsWith("worm1 (0.1, 0.1) worm2 (-0.1, -0.1)", Program.Frame("D W"));
        Program.Frame("A S");
        // Worm1 sums D W (0.1, 0.1), A S (-0.1, -0.1) and S (0, -0.1) to (0.0, -0.1), and worm2
        // moves by the negation.
        Assert.StartsWith("worm1 (0.0, -0.1) worm2 (0.0, 0.1)", Program.Frame("S"));
    }

    [Fact]
    public void An_obstacle_on_one_worm_holds_both()
    {
        Program.Load("game1");
        // Console output is captured because Debug.Log writes to Console, which lets the test read
        // the logged line.
        TextWriter output = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        Hit(Program.worm1, "Obstaculo");
        Console.SetOut(output);
        Assert.Equal("Dale", log.ToString().Trim());
        // The key is added by hand because SendMessage("Update") bypasses Frame, and it stays set
        // for every later call here.
        Input.keys.Add(KeyCode.D);
        Program.worm2.SendMessage("Update");
        Assert.Equal(0f, Program.worm2.transform.position.x);
        Program.worm1.SendMessage("Update");
        Assert.Equal(0f, Program.worm1.transform.position.x);

        Hit(Program.worm2, "Obstaculo");
        Program.worm1.SendMessage("Update");
        Assert.Equal(0f, Program.worm1.transform.position.x);
        Program.worm2.SendMessage("Update");
        Assert.Equal(0f, Program.worm2.transform.position.x);
    }

    [Fact]
    public void Worm1_touching_the_other_worm_is_game_over()
    {
        Program.Load("game1");
        // Frame runs the collision, then the updates, then loads the requested scene, so Game Over
        // comes back from this same frame.
        Assert.Equal("Scene: Game Over", Program.Frame("hit 1 Player"));
    }

    [Fact]
    public void Worm2_touching_the_other_worm_destroys_both()
    {
        Program.Load("game1");
        // D is pressed, but both worms are inactive, so each position prints as gone.
        Assert.StartsWith("worm1 gone worm2 gone", Program.Frame("hit 2 Player D"));
    }

    [Fact]
    public void Each_worm_at_the_finish_sets_its_flag()
    {
        Program.Load("game1");
        Program.Frame("hit 1 Chegada");
        Assert.True(Move.pFinal1);
        // Cleared so the second hit shows worm2's flag on its own, without both flags set at once.
        Move.pFinal1 = false;
        Program.Frame("hit 2 Chegada");
        Assert.True(Move2.pFinal2);
    }

    [Fact]
    public void Level_end_waits_for_both_flags_then_clears_them_and_loads_the_next_level()
    {
        Program.Load("game2");
        Move.pFinal1 = true;
        // With only pFinal1 set, the frame ends with the scene still game2.
        Program.Frame("");
        Assert.Equal("game2", Program.scene);
        Move2.pFinal2 = true;
        // Load maps game2 to game3, and the level end also clears pFinal1.
        Assert.Equal("Scene: game3", Program.Frame(""));
        Assert.False(Move.pFinal1);
    }

    [Fact]
    public void Timer_shows_the_seconds_and_takes_stars_away()
    {
        Program.Load("game1");
        // Run adds one second per frame, so the totals are 10, 11, 21 and 41 seconds, and one star
        // goes out at each of the last three.
        Assert.EndsWith("Time: 10 stars 3", Run(10));
        Assert.EndsWith("Time: 11 stars 2", Run(1));
        Assert.EndsWith("Time: 21 stars 1", Run(10));
        Assert.EndsWith("Time: 41 stars 0", Run(20));
    }
}
