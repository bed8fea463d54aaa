using UnityEngine;

public class SkyON: MonoBehaviour {

public Material city;

	// Use this for initialization
	void Start () {
	// Replaces the scene skybox once when this object starts.
	RenderSettings.skybox = city;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
