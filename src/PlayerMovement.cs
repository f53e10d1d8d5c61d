/*
 * Each physics step, moves this object along its local X and Z axes from the input axes.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {
    public Rigidbody rb;
    public float moveSpeed = 10f;

    private void FixedUpdate() {
        Movement();
    }

    private void Movement() {
        float Vertical = Input.GetAxis("Vertical") * moveSpeed;
        float Horizontal = Input.GetAxis("Horizontal") * moveSpeed;

        // Here deltaTime is the fixed step, so moveSpeed is in units per second.
        Vertical *= Time.deltaTime;
        Horizontal *= Time.deltaTime;

        transform.Translate(Horizontal, 0, Vertical);
    }
}
