/*
 * Shows PickPassengersText while a collider tagged "Player" stays inside this trigger, and hides
 * it when that collider leaves.
 */
using UnityEngine;

public class PickPassengers : MonoBehaviour
{
	public GameObject PickPassengersText;
	
	void OnTriggerStay (Collider col)
	{
		if (col.gameObject.tag == "Player") {
			PickPassengersText.SetActive (true);
		}
	}
	
	void OnTriggerExit (Collider col)
	{
		if (col.gameObject.tag == "Player") {
			PickPassengersText.SetActive (false);
		}
	}
}
