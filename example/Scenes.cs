// The host's scenes, built in code as the editor's scenes would hold them, and the physics' part.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
    /// <summary>
    /// The order fixes each tile's x position (index i at x = i), so Black is tile 0 and White is
    /// tile 6.
    /// </summary>
    public static readonly string[] colours = { "Black", "Pink", "Purple", "Red", "Yellow", "Green", "White" };
    /// <summary>
    /// This is set only when the Game scene is built, and it is kept through later loads.
    /// </summary>
    public static GameObject[] tiles;

    /// <summary>
    /// Every call builds new objects, so a reload starts from fresh behaviours; only static fields
    /// carry over.
    /// </summary>
    public static void Load(string name) {
        Engine.Load(Build(name));
    }

    static MonoBehaviour[] Build(string name) {
        if (name == "Menu") {
            return new MonoBehaviour[] {
                new LevelList { obj = new GameObject { activeSelf = false } },
                new LoadScene { nameScene = "Game", transition = new Animator() },
            };
        }
        if (name == "Game") {
            tiles = colours.Select((c, i) => new GameObject { tag = c, transform = { position = new Vector3(i, 0, 0) } }).ToArray();
            var player = new PlayerMovement { rb = new Rigidbody() };
            // The player starts on tile 3 (Red), the middle of the seven.
            player.transform.position = new Vector3(3, 0, 0);
            // BoardText starts on BLACK, and its item holds the names upper-cased in colours
            // order, so an index into colours finds the matching board text.
            return new MonoBehaviour[] {
                new BoardText { txt = new TextMesh { text = colours[0].ToUpper() }, item = colours.Select(c => c.ToUpper()).ToArray() },
                new UpdateField { black = tiles[0], pink = tiles[1], purple = tiles[2], red = tiles[3], yellow = tiles[4], green = tiles[5], white = tiles[6] },
                new Score { score = new Text(), round = new Text() },
                new Timer { txt = new TextMesh() },
                player,
                new GameOver { transition = new Animator() },
                new ArmRotation(),
            };
        }
        // Any other name builds the game-over screen.
        return new MonoBehaviour[] { new HighScore { txt = new Text() }, new Credits() };
    }

    /// <summary>
    /// Sends the player's GameOver a collision with a collider of that tag.
    /// </summary>
    public static void Collide(string tag) {
        // The collider's GameObject carries just the tag, which is all the stub Collider reads.
        var collider = new Collider { gameObject = new GameObject { tag = tag } };
        Engine.Call(MonoBehaviour.FindObjectOfType<GameOver>(), "OnCollisionEnter", new Collision { collider = collider });
    }
}
