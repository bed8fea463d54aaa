/*
 * When a Player-tagged collider enters, Arrow1, Arrow2 and Env1 are deactivated. Nothing here
 * turns them back on.
 */
using UnityEngine;

public class snowJungle : MonoBehaviour {
public GameObject Arrow1,Arrow2;	
public GameObject Env1;

void OnTriggerEnter(Collider col){
 if (col.gameObject.tag =="Player"){
 	Arrow1.SetActive(false);
	Arrow2.SetActive(false);
	Env1.SetActive(false);
 }
}
}
