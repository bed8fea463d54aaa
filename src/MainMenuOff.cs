/*
 * Deactivates its own object 0.1 seconds of scaled time after Start.
 */
using UnityEngine;

public class MainMenuOff : MonoBehaviour
{

	void Start ()
	{
		Invoke ("t1", .1f);
	}
	
	void t1 ()
	{
		gameObject.SetActive (false);
	}
}
