/*
 * Its two public methods show or hide the one assigned object.
 */
using UnityEngine;

public class LevelList : MonoBehaviour {
    public GameObject obj;

    public void Enable() {
        obj.SetActive(true);
    }

    public void Disable() {
        obj.SetActive(false);
    }
}
