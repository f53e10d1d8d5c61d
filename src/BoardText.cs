/*
 * Maps seven color names to seven inspector strings, and on each UpdateName call picks a color at
 * random, shows its string in txt and keeps the name for GetColor.
 */
using System.Collections.Generic;
using UnityEngine;

public class BoardText : MonoBehaviour {
    public TextMesh txt;
    public string[] item = new string[7];
    private string color;
    private int rnd;
    private IDictionary<int, string> colors = new Dictionary<int, string>() {
        { 0, "Black" },
        { 1, "Pink" },
        { 2, "Purple" },
        { 3, "Red" },
        { 4, "Yellow" },
        { 5, "Green" },
        { 6, "White" },
    };
    private IDictionary<string, string> characters = new Dictionary<string, string>() {};

    void Start () {
        color = "Black";
        // The map is filled in inspector order, so item[0] pairs with Black and item[6] with
        // White; UpdateName needs Start to have run first.
        characters.Add("Black", item[0]);
        characters.Add("Pink", item[1]);
        characters.Add("Purple", item[2]);
        characters.Add("Red", item[3]);
        characters.Add("Yellow", item[4]);
        characters.Add("Green", item[5]);
        characters.Add("White", item[6]);
    }

    public void UpdateName() {
        // Integer Random.Range excludes its maximum, so with seven colors rnd falls in 0 to 6.
        rnd = Random.Range(0, colors.Count);
        txt.text = characters[colors[rnd]];
        // The shown text comes from item, but GetColor returns the color name used to match tile
        // tags.
        color = colors[rnd];
    }

    public string GetColor {
        get { return color; }
    }
}
