/*
 * Activates the jungle track object when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Env1 : MonoBehaviour {
	public GameObject JungleTrack; 
	private void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {
			JungleTrack.SetActive(true);
		}
	}
}
