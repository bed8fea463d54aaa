/*
 * TrafficLight sets Bus's Rigidbody back to non-kinematic so physics moves it again, then hides
 * thisPannel.
 */
using UnityEngine;

public class TrafficRulesButton : MonoBehaviour {
public GameObject Bus,thisPannel;
public void TrafficLight(){
	Bus.GetComponent<Rigidbody>().isKinematic=false;
	thisPannel.SetActive(false);
}
}
