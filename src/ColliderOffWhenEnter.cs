/*
 * When a Player-tagged collider enters, switches off the BoxCollider on each of four red objects.
 * Nothing here turns them back on, and each object must carry a BoxCollider.
 */
using UnityEngine;

public class ColliderOffWhenEnter : MonoBehaviour {

	public GameObject RedCollider1, RedCollider2, RedCollider3, RedCollider4;
	
	private void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {
			RedCollider1.GetComponent<BoxCollider>().enabled=false;
			RedCollider2.GetComponent<BoxCollider>().enabled=false;
			RedCollider3.GetComponent<BoxCollider>().enabled=false;
			RedCollider4.GetComponent<BoxCollider>().enabled=false;
		}
	}
}
