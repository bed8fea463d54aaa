/*
 * Watches for the collider tagged "Human1" and, on contact, sets HandBrake.H2 and
 * TriggerPick.pick, starting that class's door-close sequence.
 */
using UnityEngine;

public class TriggerPick1 : MonoBehaviour
{
    
    public GameObject T1;
	public GameObject T2;
	private bool t;
    void Start()
    {
		
	
		t = true;
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Human1")
        {
			
			
			Invoke ("t1", 2.0f);

			HandBrake.H2 = true;
			TriggerPick.pick = true;
			t = false;
        }
    }
    void t1()
    {
       
        
    }
  
}
