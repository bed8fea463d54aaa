/*
 * Gas1 plays the "RL2Anim" clip and Gas2 plays "RLAnim" on the Animation component of GasAnim1.
 */
using UnityEngine;

public class RLAnim : MonoBehaviour {

public GameObject GasAnim1;
	
void Start () {
		
	}

public void Gas1(){
	GasAnim1.GetComponent<Animation>().Play("RL2Anim");
}	

public void Gas2(){
GasAnim1.GetComponent<Animation>().Play("RLAnim");
}

	
}
