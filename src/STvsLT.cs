/*
 * The first time a Player-tagged collider enters, the trigger disables its own BoxCollider so it
 * cannot fire again. It then freezes the game with timeScale 0 and shows Pannel1. Continue
 * restores timeScale 1 and hides the panel.
 */
using UnityEngine;

public class STvsLT : MonoBehaviour {
public GameObject Pannel1;	

void OnTriggerEnter(Collider col){
 if (col.gameObject.tag =="Player"){
 GetComponent<BoxCollider>().enabled=false;
 Time.timeScale=0;
 Pannel1.SetActive(true);
 }
}

public void Continue  (){
Time.timeScale =1;
Pannel1.SetActive(false);

}

}
