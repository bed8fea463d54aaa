using UnityEngine;

public class TrafficRulesG: MonoBehaviour {
	public GameObject Red,RedCollider,Green,Yellow;

	// Use this for initialization
	void Start () {
		// Clears the shared flag so TrafficRulesY stops switching to green.
		TrafficRulesY.Y = false;
			Green.SetActive(true);
	}

	// Update is called once per frame
	void Update () {
		Yellow.SetActive (false);
		// Queued every frame; red comes 6 seconds after each call.
		Invoke ("t1", 6f);
	}
	void t1()
	{
		Red.SetActive (true);
		RedCollider.SetActive (true);
		Green.SetActive(false);
	}
}
