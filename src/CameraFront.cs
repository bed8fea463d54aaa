/*
 * Copies the static FrontCam flag onto the active state of the front, back and map camera objects
 * every frame. Any code that sets the flag, as ButtonsCode.Restart does with false, therefore
 * takes effect on the next Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraFront : MonoBehaviour {
	public GameObject MapCamera;
	public GameObject TruckFront,BackCamera , RccMainCamera , Truck1,KMH1,KLabel,N1,N2;

	private int count;
	 
	public static bool FrontCam;

	void Update () {

		
		
		if (FrontCam == true) {


            TruckFront.SetActive(true);
            BackCamera.SetActive(true);
            MapCamera.SetActive(true);
        } else {

           
            TruckFront.SetActive(false);
            BackCamera.SetActive(false);
            MapCamera.SetActive(false);
        }

	}

	void t1(){
		MapCamera.SetActive(true);
	}
}
