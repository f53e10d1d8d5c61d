/*
 * Checks the game through the stub engine: each test builds a scene with Scenes.Load, advances it
 * with Run or Engine.Step, and asserts on texts, positions, tile heights or Engine.nextScene.
 * Engine, Time, Input.axes and GameOver.highscore are static and shared, so the tests run one at a
 * time, the constructor resets deltaTime, and tests clear any axes they set.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.MonoBehaviour;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
    /// <summary>
    /// xUnit builds a new instance for each test, so this undoes EachRoundSurvivedScoresOnce
    /// setting the step to 0.01.
    /// </summary>
    public GameTests() {
        Time.deltaTime = 0.02f;
    }

    static void Run(float seconds) {
        // Rounding turns 0.9 s at 0.02 s a frame into 45 frames, even if the division lands just
        // off 45.
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Engine.Step();
    }

    static float[] Heights(Func<string, bool> up) {
        return Scenes.colours.Select(c => up(c) ? 0 : -1.5f).ToArray();
    }

    static float[] TileHeights => Scenes.tiles.Select(t => t.transform.position.y).ToArray();

    [Fact]
    public void LevelListPanelOpensAndCloses() {
        Scenes.Load("Menu");
        var list = FindObjectOfType<LevelList>();
        list.Enable();
        Assert.True(list.obj.activeSelf);
        list.Disable();
        Assert.False(list.obj.activeSelf);
    }

    [Fact]
    public void ButtonLoadsItsSceneAfterTheTransition() {
        Scenes.Load("Menu");
        var button = FindObjectOfType<LoadScene>();
        button.Load();
        Assert.Equal("Start", button.transition.trigger);
        // The two runs place the scene change between 0.9 and 1.1 s after the press.
        Run(0.9f);
        Assert.Null(Engine.nextScene);
        Run(0.2f);
        Assert.Equal("Game", Engine.nextScene);
    }

    [Fact]
    public void PlayerMovesWithHorizontalAndVertical() {
        Scenes.Load("Game");
        Input.axes["Horizontal"] = -1;
        Input.axes["Vertical"] = 0.5f;
        Engine.Step();
        Input.axes.Clear();
        var position = FindObjectOfType<PlayerMovement>().transform.position;
        // Here one 0.02 s frame moves the player 0.2 per unit of axis: x goes from 3 to 2.8, and z
        // from 0 to 0.1.
        Assert.Equal(2.8f, position.x, 4);
        Assert.Equal(0.1f, position.z, 4);
    }

    [Fact]
    public void ArmTurnsWithMouseX() {
        Scenes.Load("Game");
        Input.axes["Mouse X"] = 0.5f;
        Engine.Step();
        Input.axes.Clear();
        Assert.Equal(5f, FindObjectOfType<ArmRotation>().transform.eulerAngles.x);
    }

    [Fact]
    public void TimerCountsTheRoundDownOnceASecond() {
        Scenes.Load("Game");
        Run(0.5f);
        // Sampling mid-second shows a countdown from 3, one second on 0, then the next round from
        // 3.
        foreach (var shown in new[] { "3", "2", "1", "0", "0", "3", "2" }) {
            Assert.Equal(shown, FindObjectOfType<Timer>().txt.text);
            Run(1);
        }
    }

    [Fact]
    public void OnlyTheCalledColoursTileStaysWhenTimeRunsOut() {
        Scenes.Load("Game");
        var board = FindObjectOfType<BoardText>();
        // Black is the colour called first, so at 3.1 s only Black stays up.
        Run(3.1f);
        Assert.Equal(Heights(c => c == "Black"), TileHeights);
        Run(5);
        // The second called colour is read back from the board rather than fixed in advance.
        var called = board.GetColor;
        Assert.Equal(board.item[Array.IndexOf(Scenes.colours, called)], board.txt.text);
        Assert.Equal(Heights(c => c == called), TileHeights);
    }

    [Fact]
    public void DroppedTilesRiseForTheNextRound() {
        Scenes.Load("Game");
        // The 0.1 s offset puts each check at 5.1, 10.1 and 15.1 s, when every tile is up again.
        Run(0.1f);
        for (int round = 0; round < 3; round++) {
            Run(5);
            Assert.Equal(Heights(c => true), TileHeights);
        }
    }

    [Fact]
    public void EachRoundSurvivedScoresOnce() {
        // The test repeats at half the frame length, so scoring must follow rounds, not frame
        // counts.
        foreach (var step in new[] { 0.02f, 0.01f }) {
            Time.deltaTime = step;
            Scenes.Load("Game");
            var score = FindObjectOfType<Score>();
            Run(4.1f);
            Assert.Equal(("Score: 100", "Round: 1"), (score.score.text, score.round.text));
            Run(5);
            Assert.Equal(("Score: 200", "Round: 2"), (score.score.text, score.round.text));
        }
    }

    [Fact]
    public void FallingIntoTheWaterKeepsTheScoreAndLoadsGameOver() {
        Scenes.Load("Game");
        Run(4.1f);
        Scenes.Collide("Water");
        // highscore is static, so the score outlives the change to the GameOver scene.
        Assert.Equal(100, GameOver.highscore);
        Assert.Equal("Start", FindObjectOfType<GameOver>().transition.trigger);
        Run(0.9f);
        Assert.Null(Engine.nextScene);
        Run(0.2f);
        Assert.Equal("GameOver", Engine.nextScene);
    }

    [Fact]
    public void CollisionWithAnythingButWaterDoesNothing() {
        Scenes.Load("Game");
        GameOver.highscore = -1;
        Scenes.Collide("Black");
        Run(1.1f);
        Assert.Equal(-1, GameOver.highscore);
        Assert.Null(FindObjectOfType<GameOver>().transition.trigger);
        Assert.Null(Engine.nextScene);
    }

    [Fact]
    public void GameOverScreenShowsTheScore() {
        GameOver.highscore = 300;
        Scenes.Load("GameOver");
        Engine.Step();
        Assert.Equal("Score:300", FindObjectOfType<HighScore>().txt.text);
    }

    [Fact]
    public void QuitQuits() {
        // The reset ensures the assertion below can pass only through Quit.
        Engine.quitting = false;
        Scenes.Load("GameOver");
        FindObjectOfType<Credits>().Quit();
        Assert.True(Engine.quitting);
    }
}
