/*
 * Places a fixed number of copies of a prefab once at Start. Each copy gets a random x rotation
 * and a random position near y = 0.4.
 */
using UnityEngine;

public class spawn : MonoBehaviour
{
    public GameObject SpawnLog;
    public float spawnTempo = 3f;

    private int numLogs = 130;

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < numLogs; i++)
        {
            Quaternion newRotation = Quaternion.Euler(Random.Range(0, 360), 0, 0);

            // z is a random float between -4 and 4. The x arguments are integers, so the integer
            // overload of Random.Range is used.
            Instantiate (SpawnLog, new Vector3(Random.Range (80, -400), 0.4f, Random.Range(-4.0f, 4.0f)), newRotation);
        }

    }
}
