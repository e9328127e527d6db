using UnityEngine;

/// <summary>
/// The player boat's movement: runs down the river along world -X and steers along world Z with
/// the first touch's horizontal drag.
/// </summary>
public class MovementFB : MonoBehaviour {

    public float movementSpeed = 10f;
    public float steerSpeed1 = 0.5f;

    void Update () {
        transform.position += Vector3.left * movementSpeed * Time.deltaTime;

        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
        {
            transform.position += Vector3.forward * Input.GetTouch(0).deltaPosition.x * steerSpeed1 * Time.deltaTime;
        }
    }
}
