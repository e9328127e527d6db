using UnityEngine;

/// <summary>
/// The camera that keeps pace with the boat: moves along world -X at the boat's default speed.
/// </summary>
public class MovementCamera : MonoBehaviour {

    public float movementSpeed = 10f;

    void Update () {
        transform.position += Vector3.left * movementSpeed * Time.deltaTime;
    }
}
