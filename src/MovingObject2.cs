using UnityEngine;

/// <summary>
/// Moves its object along world -Z at a steady rate, independent of frame rate.
/// </summary>
public class MovingObject2 : MonoBehaviour {

    public float movementSpeed = 0.3f;

    // Update is called once per frame
    void Update()
    {
        transform.position += Vector3.back * movementSpeed * Time.deltaTime;
    }
}
