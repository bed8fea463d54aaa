/*
 * Halts a traffic spline and four animators while a Player-tagged collider is inside this trigger,
 * and restarts them on exit. Enter and exit toggle the same five components, so each exit undoes
 * the matching entry.
 */
using UnityEngine;

public class BusControl : MonoBehaviour {
	/// <summary>
	/// Traffic needs a CurvySpline and W1 to W4 each an Animator, or the enabled assignment throws.
	/// </summary>
	public GameObject Traffic,W1,W2,W3,W4;
    // Use this for initialization
    void Start () {
	
	}
	
	private void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {
			
			Traffic.GetComponent<CurvySpline>().enabled=false;
			W1.GetComponent<Animator>().enabled=false;
			W2.GetComponent<Animator>().enabled=false;
			W3.GetComponent<Animator>().enabled=false;
			W4.GetComponent<Animator>().enabled=false;
		}
	}
	private void OnTriggerExit (Collider col) {
		if (col.gameObject.tag == "Player") {
			
			Traffic.GetComponent<CurvySpline>().enabled=true;
			W1.GetComponent<Animator>().enabled=true;
			W2.GetComponent<Animator>().enabled=true;
			W3.GetComponent<Animator>().enabled=true;
			W4.GetComponent<Animator>().enabled=true;
		}
	}
}
