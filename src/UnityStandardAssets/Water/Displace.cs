/*
 * Switches the water shaders between their vertex-displacement variants using global shader
 * keywords. The ON/OFF pair follows this component's enabled state, and Awake applies the current
 * state once at load, in edit mode as well.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(WaterBase))]
    public class Displace : MonoBehaviour
    {

        public void Awake()
        {
            if (enabled)
            {
                OnEnable();
            } else
            {
                OnDisable();
            }
        }

        public void OnEnable()
        {
            // Shader.EnableKeyword is global, so this changes every material whose shader uses
            // these keywords, not only this object's water.
            Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
            Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
        }

        public void OnDisable()
        {
            Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
            Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
        }
    }
}
