/*
 * Scrolls the water texture offsets over time by writing a wrapped "_WaveOffset" vector into the
 * renderer's shared material every frame. It does this in edit mode too and does nothing when
 * there is no renderer or material.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    public class WaterBasic : MonoBehaviour {


	    void Update () {
		    Renderer renderer = GetComponent<Renderer>();
		    if (!renderer)
			    return;
		
		    Material material = renderer.sharedMaterial;
		    if (!material)
			    return;

		    Vector4 waveSpeed = material.GetVector ("WaveSpeed");
		    float _WaveScale = material.GetFloat ("_WaveScale");

		
		    float t = Time.time / 20.0f;

            Vector4 offset4 = waveSpeed * (t * _WaveScale);
            // Each component is wrapped into the range 0 to 1, which keeps the values small over
            // long play times. For example, WaveSpeed.x = 2, _WaveScale = 0.5 and Time.time = 30
            // give t = 1.5, an offset of 1.5 and a stored value of 0.5.
            Vector4 offsetClamped = new Vector4(Mathf.Repeat(offset4.x, 1.0f), Mathf.Repeat(offset4.y, 1.0f),
                                                Mathf.Repeat(offset4.z, 1.0f), Mathf.Repeat(offset4.w, 1.0f));
            material.SetVector("_WaveOffset", offsetClamped);
	    }
    }
}
