/*
 * Activates Stones whenever a Player-tagged collider enters this trigger. Nothing here deactivates
 * it again.
 */
using UnityEngine;

public class StonesActive : MonoBehaviour {
public GameObject Stones;

void OnTriggerEnter(Collider col){
 if (col.gameObject.tag =="Player"){
 	Stones.SetActive(true);
 }
}
}
