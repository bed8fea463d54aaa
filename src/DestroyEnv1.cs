/*
 * Hides two pairs of arrow objects when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class DestroyEnv1 : MonoBehaviour {
	public GameObject Env1,Arrow15_1,Arrow15_2,Arrow1,Arrow2;


	private void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {
			Arrow15_1.SetActive(false);
			Arrow15_2.SetActive(false);

			Arrow1.SetActive(false);
			Arrow2.SetActive(false);

		}
	}
}
