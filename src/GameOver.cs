/*
 * Holds a single public texture and defines no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOver : MonoBehaviour
{
    public Texture gameOverTexture;
}
