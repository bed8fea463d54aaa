/*
 * Watches for the collider tagged "Human2" and, on contact, sets HandBrake.H3 and
 * TriggerPick2Pick.pick, starting that class's door-close sequence.
 */
using UnityEngine;

public class TriggerPick2 : MonoBehaviour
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
        if (col.gameObject.tag == "Human2")
        {
			
			
			Invoke ("t1", 2.0f);

			HandBrake.H3 = true;
			TriggerPick2Pick.pick = true;
			t = false;
        }
    }
    void t1()
    {
       
        
    }
  
}
