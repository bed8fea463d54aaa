/*
 * Activates two arrows and a jungle object when a Player-tagged collider enters, and never
 * deactivates them.
 */
using UnityEngine;

public class CheckTrigger1 : MonoBehaviour {
	public GameObject Arrow1,Arrow2,Jungle1;

	private void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {
			
			Arrow1.SetActive(true);
			Arrow2.SetActive(true);
			Jungle1.SetActive(true);

		
		}
	}
	void Update () {
		
	}
}
