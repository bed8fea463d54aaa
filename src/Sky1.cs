using UnityEngine;

public class Sky1 : MonoBehaviour
{
	public Material city;

	private void OnTriggerEnter(Collider col)
	{
		bool flag = col.gameObject.tag == "Player";
		if (flag)
		{
			// The skybox changes only on entry and is never switched back here.
			RenderSettings.skybox = this.city;
		}
	}

	private void Update()
	{
	}
}
