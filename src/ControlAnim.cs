using UnityEngine;

public class ControlAnim : MonoBehaviour {
	public Transform B;

	// Update is called once per frame
	void Update () {
		// Forces this local rotation every frame, overriding any animation of B's rotation.
		B.localEulerAngles = new Vector3 (90f, 90f, 0f);
	}
}
