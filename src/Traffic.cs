using UnityEngine;

/// <summary>
/// Walks a passenger forward while enabled; the pick-up scripts enable it when the doors open.
/// </summary>
public class Traffic : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Moves 1.5 units per second along local Z, a walking pace, scaled by deltaTime.
		transform.Translate(0, 0, 1.5f * Time.deltaTime);
	}
}
