/*
 * Exercises both scenes through Game's commands and checks either Show's text or public fields of
 * the built scripts. Round stores a starting record under score, builds the round scene and
 * presses newgame. WaitFor then waits 0.1 s at a time until a chosen kind of target is shown.
 * Several tests edit script fields directly before a command to fix the numbers they assert. Each
 * test sets the stored record first, because PlayerPrefs outlives a Game.
 */
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static, as Unity's is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a job of ../shared/JOBS.md, through the example's scenes, then the error paths.</summary>
public class JobTests {

    /// <summary>
    /// The record is written before the Game is built; the first test shows it appearing in the
    /// menu label.
    /// </summary>
    static Game Round(int record = 0) {
        PlayerPrefs.SetInt("score", record);
        var game = new Game("round");
        game.Run("press newgame");
        return game;
    }

    /// <summary>
    /// The loop has no bound; it returns the index of the first shown target whose name ends with
    /// the script's name in parentheses.
    /// </summary>
    static int WaitFor(Game game, string script) {
        while (game.Shown < 0 || !game.Targets[game.Shown].name.EndsWith("(" + script + ")")) game.Run("wait 0.1");
        return game.Shown;
    }

    [Fact]
    public void MenuShowsTheRecordFrozenUntilNewGameAndExitQuits() {
        PlayerPrefs.SetInt("score", 7);
        var game = new Game("round");
        // A fresh round scene is expected to sit frozen at time scale 0 until newgame.
        Assert.Equal(0f, Time.timeScale);
        // Labels and buttons are compared verbatim and in the order they were drawn.
        Assert.Contains("labels: [ Ваш рекорд : 7]\nbuttons: exit newgame", game.Run("wait 1"));
        game.Run("press newgame");
        Assert.Equal(1f, Time.timeScale);
        // A new Game resets the quit flag, so the quit seen here comes from this press alone.
        Assert.EndsWith("quit\n", new Game("round").Run("press exit"));
    }

    [Fact]
    public void ClockCountsDownOncePerSecondWithItsLabels() {
        Assert.Contains("labels: [  0] [  55]", Round().Run("wait 6"));
    }

    [Fact]
    public void OneRandomTargetIsShownEveryIntervalAfterFiveSeconds() {
        var game = Round();
        // Waits of 4.9 s and then 0.2 s straddle the five-second mark.
        Assert.Contains("target: none", game.Run("wait 4.9"));
        game.Run("wait 0.2");
        Assert.Single(game.Targets, target => target != null && target.active);
        Assert.Equal(game.Round.chislo, game.Shown);
        Assert.InRange(game.Round.px1, 0f, 0.8f);
        Assert.InRange(game.Round.t, 5, 14);
    }

    [Fact]
    public void TargetClickAddsPointsShortensTheIntervalAndHides() {
        var game = Round();
        int n = WaitFor(game, "score2");
        Assert.Contains("labels: [  1]", game.Run("tap " + n));
        Assert.Equal(0.79f, game.Round.pxplus, 4);
        Assert.False(game.Targets[n].active);
    }

    [Fact]
    public void TimeBonusClickAddsTSecondsToTheClock() {
        var game = Round();
        int n = WaitFor(game, "scoretime");
        // f and t are read before the tap, so the expected value is their sum.
        int f = game.Round.f, t = game.Round.t;
        game.Run("tap " + n);
        Assert.Equal(f + t, game.Round.f);
        Assert.False(game.Targets[n].active);
    }

    [Fact]
    public void DoublerClickDoublesTheScore() {
        var game = Round();
        int n = WaitFor(game, "time12");
        // Setting score2 to 7 makes the expected label 14.
        game.Round.score2 = 7;
        Assert.Contains("labels: [  14]", game.Run("tap " + n));
        Assert.False(game.Targets[n].active);
    }

    [Fact]
    public void PauseFreezesResumeGoesOnAndBackDiscardsTheRound() {
        var game = Round();
        game.Run("wait 3");
        game.Run("press pause");
        int f = game.Round.f;
        // During two paused seconds f must not change.
        Assert.Contains("buttons: pause rusume back exit", game.Run("wait 2"));
        Assert.Equal(f, game.Round.f);
        game.Run("press rusume");
        game.Run("wait 2");
        Assert.True(game.Round.f < f);
        game.Round.score2 = 3;
        game.Run("press pause");
        // Leaving a paused round with score2 at 3 must keep the stored record at 0.
        Assert.Contains("labels: [ Ваш рекорд : 0]", game.Run("press back"));
        Assert.Equal((60, 0, 0), (game.Round.f, game.Round.score2, PlayerPrefs.GetInt("score")));
        game.Run("press newgame");
        game.Run("press pause");
        Assert.EndsWith("quit\n", game.Run("press exit"));
    }

    [Fact]
    public void RoundOverShowsZeroAndBackSavesABetterRecordThatSurvivesARestart() {
        var game = Round();
        // Writing the file now stores the starting record, so only a later save can put 5 there.
        PlayerPrefs.Save();
        game.Round.score2 = 5;
        // 62 seconds run past the clock's start of 60.
        Assert.Contains("labels: [  5] [  0]\nbuttons: back\ntarget: none", game.Run("wait 62"));
        Assert.Contains("labels: [ Ваш рекорд : 5]", game.Run("press back"));
        Assert.Equal((60, 0), (game.Round.f, game.Round.score2));
        // Starts the example program as a new process; closing its input ends the loop after the
        // first Show, so a record of 5 must have come from the file.
        var restart = Process.Start(new ProcessStartInfo("dotnet", typeof(Game).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true });
        restart.StandardInput.Close();
        Assert.Contains("labels: [ Ваш рекорд : 5]", restart.StandardOutput.ReadToEnd());
    }

    [Fact]
    public void SpawnerPlacesARandomPieceTenUnitsOnEachInterval() {
        var game = new Game("runner");
        // No clone exists within the first 4.9 seconds.
        Assert.Contains("pieces:\n", game.Run("wait 4.9"));
        // By 9.5 seconds three clones must stand at x 10, 20 and 30.
        Assert.Matches(@"pieces: piece[1-5]\(Clone\) x 10 piece[1-5]\(Clone\) x 20 piece[1-5]\(Clone\) x 30\n", game.Run("wait 4.6"));
    }

    [Fact]
    public void LiftMovesEachFrameAndTheBoostButtonRaisesJamp() {
        var game = new Game("runner");
        // The point 1100, 600 lies inside the boost rectangle, held for 0.1 s, which is five
        // frames.
        game.Run("touch 1100 600 0.1");
        Assert.Equal(0.01f, game.Mover.jamp, 4);
        Assert.Equal(0.6f, game.Mover.transform.position.x, 4);
        Assert.Equal(0.04f, game.Mover.transform.position.y, 4);
    }

    [Fact]
    public void ATargetTakesOneTapAndHiddenOnesNone() {
        var game = Round();
        int n = WaitFor(game, "score2");
        game.Run("tap " + n);
        // The second tap must be refused, and score2 stays at 1.
        Assert.Contains("target " + n + " is not shown", game.Run("tap " + n));
        Assert.Equal(1, game.Round.score2);
    }

    [Fact]
    public void AWorseRoundLeavesTheRecord() {
        var game = Round(5);
        game.Round.score2 = 2;
        game.Run("wait 62");
        Assert.Contains("labels: [ Ваш рекорд : 5]", game.Run("press back"));
    }

    [Fact]
    public void NoTargetAppearsWhileFrozenOrOnceTheClockIsAtOne() {
        PlayerPrefs.SetInt("score", 0);
        // Without pressing newgame, ten seconds pass with no target shown.
        Assert.Contains("target: none", new Game("round").Run("wait 10"));
        var game = Round();
        game.Run("wait 5.1");
        int drawn = game.Round.chislo;
        game.Round.f = 1;
        Assert.Contains("target: none", game.Run("wait 3"));
        Assert.Equal(drawn, game.Round.chislo);
    }

    [Fact]
    public void ATouchOffTheButtonOrWhileStoppedLeavesJampAlone() {
        var game = new Game("runner");
        // The point 0, 0 lies outside the boost rectangle; the later touch inside it comes only
        // after speed is set to 0.
        game.Run("touch 0 0 1");
        game.Mover.speed = 0;
        game.Run("touch 1100 600 1");
        Assert.Equal(0f, game.Mover.jamp);
    }
}
