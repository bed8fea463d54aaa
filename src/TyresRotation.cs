using UnityEngine;

public class TyresRotation : MonoBehaviour {

public GameObject Wheel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	// Copies the world rotation of Wheel every frame, so Wheel must be assigned.
	transform.rotation = Wheel.transform.rotation;
	}
}
