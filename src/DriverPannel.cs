using UnityEngine;

public class DriverPannel : MonoBehaviour {
	public GameObject DriverName,Buses,Driver_Pannel;

	public static bool check = false;

	// Use this for initialization
	void Start () {
	
		// check starts true so the D1 pref is read on the first frame only.
		check = true;

	}
	
	// Update is called once per frame
	void Update () {
	

		if (check == true) {
			// D1 of 1 shows the bus list; D1 of 0, which is also the default when unset, shows the
			// driver panel.
			if (PlayerPrefs.GetInt("D1") == 1){
				Buses.SetActive(true);
				DriverName.SetActive(false);
			}
			if (PlayerPrefs.GetInt("D1") == 0){
				Driver_Pannel.SetActive(true);
				Buses.SetActive(false);
			}

		}
		check = false;

	}
}
