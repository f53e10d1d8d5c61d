/*
 * Sinks every tile whose tag differs from the remembered color to a height of -1.5, later raises
 * those same tiles back to 0, and then reads the board's current color for the next round.
 */
using System.Collections.Generic;
using UnityEngine;

public class UpdateField : MonoBehaviour {
    public GameObject black;
    public GameObject pink;
    public GameObject purple;
    public GameObject red;
    public GameObject yellow;
    public GameObject green;
    public GameObject white;
    List<GameObject> list = new List<GameObject>();
    private string checkText;
    private string checkColor;

    void Start () {
        list.Add(black);
        list.Add(pink);
        list.Add(purple);
        list.Add(red);
        list.Add(yellow);
        list.Add(green);
        list.Add(white);

        checkColor = FindObjectOfType<BoardText>().GetColor;
    }

    public void InvokeDown() {
        foreach(var item in list) {
            // The text is read only so it can be logged next to checkColor.
            checkText = FindObjectOfType<BoardText>().txt.text;
            Debug.Log(checkText);
            Debug.Log(checkColor);
            if(checkColor != item.tag) {
                var pos = item.transform.position;
                // Index 1 of a Vector3 is y, so only the height changes and x and z stay.
                pos[1] = -1.5f;
                item.transform.position = pos;
            }
        }
    }

    public void InvokeUp() {
        foreach(var item in list) {
            // InvokeDown left the tile matching checkColor up, so this loop skips it too.
            if(checkColor != item.tag) {
                var pos = item.transform.position;
                pos[1] = 0f;
                item.transform.position = pos;
            }
        }
        // Refreshes the color after lifting so InvokeDown keeps the tile that the board now names.
        checkColor = FindObjectOfType<BoardText>().GetColor;
    }
}
