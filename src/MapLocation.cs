/*
 * Each call to Left alternates between showing and hiding the Location, MapCamera and MapPannel
 * objects, and count holds 0 or 1 to choose the next step.
 */
using UnityEngine;

public class MapLocation : MonoBehaviour
{
	public GameObject Location;
	public GameObject MapCamera;
	public GameObject MapPannel;
	int count;
	
	public void Left ()
	{	
		print ("ok");
		
		if (count == 0) {
			Location.SetActive (true);
			MapCamera.SetActive (true);
			MapPannel.SetActive (true);
			count += 1;
		} else if (count == 1) {
			Location.SetActive (false);
			MapCamera.SetActive (false);
			MapPannel.SetActive (false);
			count = 0;
		}
	}
}
