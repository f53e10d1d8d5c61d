// Plays the host's part: loads the scenes, presses the buttons, runs the frames, feeds the axes
// from standard input (one line of Horizontal, Vertical and Mouse X before each game second),
// plays the physics' part and prints what a person would see.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using static UnityEngine.MonoBehaviour;

// Engine.Load runs every behaviour's Start, so the menu is ready before its buttons are pressed.
Scenes.Load("Menu");
var list = FindObjectOfType<LevelList>();
list.Enable();
Console.WriteLine($"Level list open: {list.obj.activeSelf}");
list.Disable();
Console.WriteLine($"Level list open: {list.obj.activeSelf}");
FindObjectOfType<LoadScene>().Load();

string[] axes = { "Horizontal", "Vertical", "Mouse X" };
int frame = 0;
bool fell = false;
while (!Engine.quitting) {
    var player = FindObjectOfType<PlayerMovement>();
    // At 0.02 s a frame, 50 frames make one game second; the menu and game-over scenes hold no
    // PlayerMovement, so they read no input.
    if (player != null && frame % 50 == 0) {
        if (frame == 3000) {
            Console.WriteLine("Still standing after 60 seconds: the run ends");
            break;
        }
        var p = player.transform.position;
        var score = FindObjectOfType<Score>();
        // Dropped tiles sit below y = 0, so this lists the colours still standing.
        var up = Scenes.tiles.Where(t => t.transform.position.y >= 0).Select(t => t.tag);
        Console.WriteLine($"{frame / 50,2}s timer {FindObjectOfType<Timer>().txt.text} | board {FindObjectOfType<BoardText>().txt.text}"
            + $" | {score.score.text} {score.round.text} | player ({p.x:0.0}, {p.z:0.0})"
            + $" | arm {FindObjectOfType<ArmRotation>().transform.eulerAngles.x % 360:0} | up: {string.Join(" ", up)}");
        // At the end of input ReadLine gives null, and the axes keep their last values.
        var line = Console.ReadLine()?.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; line != null && i < line.Length && i < 3; i++)
            Input.axes[axes[i]] = float.Parse(line[i], CultureInfo.InvariantCulture);
    }
    Engine.Step();
    frame++;
    if (player != null && !fell) {
        var p = player.transform.position;
        // Tile i sits at x = i, so x = 2.6 rounds to tile 3 (Red).
        int tile = (int)Math.Round(p.x);
        if (tile < 0 || tile > 6 || Math.Abs(p.z) > 0.5f || Scenes.tiles[tile].transform.position.y < 0) {
            Console.WriteLine("The player falls into the water");
            // This keeps Collide from firing again on the frames before the scene changes.
            fell = true;
            Scenes.Collide("Water");
        }
    }
    if (Engine.nextScene != null) {
        Console.WriteLine($"Scene loaded: {Engine.nextScene}");
        Scenes.Load(Engine.nextScene);
        // This restarts the second count and the 60-second limit for the new scene.
        frame = 0;
        var credits = FindObjectOfType<Credits>();
        if (credits != null) {
            // One step lets HighScore fill its text before it is printed.
            Engine.Step();
            Console.WriteLine(FindObjectOfType<HighScore>().txt.text);
            Console.WriteLine("Quit pressed");
            credits.Quit();
        }
    }
}
