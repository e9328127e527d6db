using UnityEngine;

namespace UnityStandardAssets.Water
{
    /// <summary>
    /// Holds the water's shared material, which Displace, GerstnerDisplace and SpecularLighting
    /// require and read.
    /// </summary>
    public class WaterBase : MonoBehaviour
    {
        public Material sharedMaterial;
    }
}
