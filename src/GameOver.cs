/*
 * When this object touches a collider tagged Water, it saves the current Score points and loads
 * the GameOver scene after the transition animation.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour {
    /// <summary>
    /// It is static so the value outlives the scene load for HighScore to read.
    /// </summary>
    public static int highscore;
    public Animator transition;
    public float transitionTime = 1f;

    private void OnCollisionEnter(Collision collisionData) {
        if(collisionData.collider.tag == "Water") {
            highscore = FindObjectOfType<Score>().GetScore;
            StartCoroutine(LoadLevel("GameOver"));
        }
    }

    IEnumerator LoadLevel(string scene) {
        transition.SetTrigger("Start");
        yield return new WaitForSeconds(transitionTime);
        SceneManager.LoadScene(scene);
    }
}
