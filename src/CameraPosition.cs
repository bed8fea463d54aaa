using UnityEngine;

public class CameraPosition : MonoBehaviour {

	public Transform Camera;
	// Use this for initialization
	void Start () {
		// Places the camera at fixed world position (7, 0.75, 0) at start.
		Camera.transform.position = new Vector3 (7f, 0.75f, 0f) ;
	}
	
	
}
