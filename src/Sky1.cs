/*
 * When a Player-tagged collider enters this trigger, the scene skybox becomes city.
 */
using UnityEngine;

public class Sky1 : MonoBehaviour
{
	public Material city;

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			RenderSettings.skybox = city;
		}
	}

	private void Update()
	{
	}
}
