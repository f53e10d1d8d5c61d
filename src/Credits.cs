/*
 * Logs a message, then asks the running application to quit.
 */
using UnityEngine;

public class Credits : MonoBehaviour {
    public void Quit() {
        Debug.Log("You really wanted to quit?");
        Application.Quit();
    }
}
