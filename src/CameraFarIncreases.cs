/*
 * Sets the main camera's far clip plane to 400 on every physics step that a Player-tagged collider
 * stays inside.
 */
using UnityEngine;

public class CameraFarIncreases : MonoBehaviour {
	public GameObject RccMainCamera;
	private void OnTriggerStay (Collider col) {
		if (col.gameObject.tag == "Player") {
			RccMainCamera.GetComponent<Camera>().farClipPlane=400f;
		}
	}
}
