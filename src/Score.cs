/*
 * Starts points and rounds at zero; each Add call gives 100 points and one round and rewrites both
 * UI texts, while GetScore returns the points.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour {
    public Text score;
    public Text round;
    private int points;
    private int rounds;

    void Start () {
        points = 0;
        rounds = 0;
    }

    public int GetScore {
        get { return points; }
    }

    public void Add() {
        points += 100;
        rounds++;
        score.text = "Score: " + points.ToString();
        round.text = "Round: " + rounds.ToString();
    }
}
