/*
 * Button handlers that swap the direction controls. Drive shows R and Brake and hides D and Gas,
 * and Reverse does the opposite. Each control's object and its Image are toggled together.
 */
using UnityEngine;

public class ForwardReverse : MonoBehaviour {
	public GameObject D,R,Gas,Brake;
	

	public void Drive(){
		print ("ok");
		D.SetActive (false);
		R.SetActive (true);
		Gas.SetActive (false);

		Brake.SetActive (true);
		Gas.GetComponent<UnityEngine.UI.Image>().enabled = false;
		Brake.GetComponent<UnityEngine.UI.Image>().enabled = true;
	}
	public void Reverse(){
		print ("ok");
		D.SetActive (true);
		R.SetActive (false);
		Gas.SetActive (true);

		Brake.SetActive (false);
		Gas.GetComponent<UnityEngine.UI.Image>().enabled = true;
		Brake.GetComponent<UnityEngine.UI.Image>().enabled = false;

	}
}
