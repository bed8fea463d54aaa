/*
 * Pressing L sets this renderer's emission to white scaled by LinearToGammaSpace(4) and passes
 * that emission to realtime global illumination.
 */
using UnityEngine;

public class LightWall : MonoBehaviour
{
	private Renderer renderer;

	private Material mat;

	private void Start()
	{
		renderer = GetComponent<Renderer>();
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.L))
		{
			Color color = Color.white * Mathf.LinearToGammaSpace(4f);
			renderer.material.SetColor("_EmissionColor", color);
			DynamicGI.SetEmissive(renderer, color);
		}
	}
}
