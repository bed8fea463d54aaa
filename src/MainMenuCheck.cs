/*
 * On the first Update after Start, reads the "Main" key once. A value of 1 shows the main panel
 * and animation and disables RestartCode; any other value, or a missing key read as 0, hides them.
 */
using UnityEngine;

public class MainMenuCheck : MonoBehaviour
{
	public static bool Main_Check = false;
	public GameObject RestartCode;
	public GameObject MainPannel;
	public GameObject MainAnim;
	
	void Start ()
	{
		Main_Check = true;
	}
	
	void Update ()
	{
		if (Main_Check) {
			if (PlayerPrefs.GetInt ("Main") == 1) {
				MainPannel.SetActive (true);
				MainAnim.SetActive (true);
				RestartCode.GetComponent<RestartCode> ().enabled = false;

				Main_Check = false;
			}
			
			else {
				MainPannel.SetActive (false);
				MainAnim.SetActive (false);
				Main_Check = false;
			}
		}
	}
}
