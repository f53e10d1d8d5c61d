using UnityEngine;

public class Timer : MonoBehaviour {
    private int seconds;
    public TextMesh txt;
    public float time;

    private void Start() {
        InvokeMoveUp();
    }

    private void FixedUpdate() {
        txt.text = CountDown().ToString();
        CheckTime();
    }

    public void CheckTime() {
        // Seconds stays 0 for two seconds, so these Invokes are queued only while none is pending.
        if(seconds == 0 && !IsInvoking("InvokeMoveUp")) {
            FindObjectOfType<UpdateField>().InvokeDown();
            Invoke("UpdateName", 2.0f);
            Invoke("InvokeMoveUp", 2.0f);
        }

        // Window one step wide just below zero so Add fires once per round.
        if(time > -Time.deltaTime && time <= 0f) {
            FindObjectOfType<Score>().Add();
        }
    }

    private void UpdateName() {
        FindObjectOfType<BoardText>().UpdateName();
    }

    private void InvokeMoveUp() {
        time = 4f;
        FindObjectOfType<UpdateField>().InvokeUp();
    }

    public int CountDown() {
        time -= Time.deltaTime;
        // Truncation toward zero makes values from -0.99 to 0.99 all read 0.
        seconds = (int)time % 60;
        return seconds;
    }
}
