/*
 * Each frame, rotates this object about X by horizontal mouse movement times ten.
 */
using UnityEngine;

public class ArmRotation : MonoBehaviour {
    private float horizontalSpeed = 10.0f;

    void Update () {
        float h = horizontalSpeed * Input.GetAxis("Mouse X");
        transform.Rotate(h, 0, 0);
    }
}
