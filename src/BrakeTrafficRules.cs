/*
 * Keeps references to four red colliders, a challan object and the bus, and filters trigger
 * entries by the Player tag.
 */
using UnityEngine;
using UnityEngine.UI;

public class BrakeTrafficRules : MonoBehaviour {
	public GameObject RedCollider1, RedCollider2, RedCollider3, RedCollider4 , Challan, Bus;


	private void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {
		}
	}
}
