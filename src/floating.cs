/*
 * Spins the object at a fixed rate and bobs it up and down around the position it had at Start.
 * Collisions with objects tagged "Object" or "Pick Up" are only logged.
 */
using UnityEngine;

public class floating : MonoBehaviour
{

    public float degreesPerSecond = 1.0f;
    public float amplitude = 0.1f;
    public float frequency = 2f;

    Vector3 posOffset = new Vector3();
    Vector3 tempPos = new Vector3();

    // Use this for initialization
    void Start()
    { 
        posOffset = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Rotates by 15, 30 and 45 degrees per second around x, y and z, independent of frame
        // rate.
        transform.Rotate(new Vector3(15, 30, 45) * Time.deltaTime);

        tempPos = posOffset;
        // The bob starts from the stored start height every frame, so it never drifts. With
        // frequency 2 and amplitude 0.1, the object moves 0.1 units above and below that height
        // once per second.
        tempPos.y += Mathf.Sin(Time.fixedTime * Mathf.PI * frequency) * amplitude;

        transform.position = tempPos;
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Object")
        {
            Debug.Log("Succesvolle despawn (object)!");
        }

        if (col.gameObject.tag == "Pick Up")
        {
            Debug.Log("Succesvolle despawn (pick up)!");
        }
    }
}
