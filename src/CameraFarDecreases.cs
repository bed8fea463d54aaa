/*
 * Sets the main camera's far clip plane to 350 on every physics step that a Player-tagged collider
 * stays inside.
 */
using UnityEngine;

public class CameraFarDecreases : MonoBehaviour {
	public GameObject RccMainCamera;
	private void OnTriggerStay (Collider col) {
		if (col.gameObject.tag == "Player") {
			RccMainCamera.GetComponent<Camera>().farClipPlane=350f;
		}
	}
}
