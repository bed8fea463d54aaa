using UnityEngine;

public class LightWall : MonoBehaviour
{
	private Renderer renderer;

	private Material mat;

	private void Start()
	{
		this.renderer = base.GetComponent<Renderer>();
	}

	private void Update()
	{
		bool keyDown = Input.GetKeyDown(KeyCode.L);
		if (keyDown)
		{
			// Accessing renderer.material creates a per-object material copy. SetEmissive pushes
			// the new colour into realtime GI so the wall lights its surroundings.
			Color color = Color.white * Mathf.LinearToGammaSpace(4f);
			this.renderer.material.SetColor("_EmissionColor", color);
			DynamicGI.SetEmissive(this.renderer, color);
		}
	}
}
