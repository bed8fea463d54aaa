using UnityEngine;

public class T_Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	// Spins 150 degrees per second clockwise around Z, independent of frame rate.
	transform.Rotate(0,0 , -150*Time.deltaTime);

}
}
