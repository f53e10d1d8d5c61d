using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour {
    public Text score;
    public Text round;
    private int x;
    private int y;

    void Start () {
        x = 0;
        y = 0;
    }

    public int GetScore {
        get { return x; }
    }

    /// <summary>
    /// Each survived round gives 100 points, so score is always 100 times the round count.
    /// </summary>
    public void Add() {
        x += 100;
        y++;
        score.text = "Score: " + x.ToString();
        round.text = "Round: " + y.ToString();
    }
}
