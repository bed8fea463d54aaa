/*
 * Button handler that logs a message and shows the driver panel.
 */
using UnityEngine;

public class DriverNameAddition : MonoBehaviour {
	public GameObject DriverPannel;

	 
	public void Plus () {
		print ("ok");

		DriverPannel.SetActive (true);

	}
}
