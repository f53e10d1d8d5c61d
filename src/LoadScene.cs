/*
 * Load fires the animator's Start trigger, waits transitionTime seconds so the transition can
 * play, and then loads the scene named in nameScene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour {
    public string nameScene;
    public Animator transition;
    public float transitionTime = 1f;

    public void Load() {
        StartCoroutine(LoadLevel(nameScene));
    }

    IEnumerator LoadLevel(string scene) {
        transition.SetTrigger("Start");
        yield return new WaitForSeconds(transitionTime);
        SceneManager.LoadScene(scene);
    }
}
