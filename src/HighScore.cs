/*
 * Shows the score that GameOver saved before this scene loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScore : MonoBehaviour {
    private int score = GameOver.highscore;
    public Text txt;

    private void FixedUpdate() {
        txt.text = "Score:" + score;
    }
}
