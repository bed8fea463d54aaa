/*
 * Pauses traffic while the player is inside the trigger. Each physics step it disables the
 * CurvySpline on Traffic and the Animators on W1 to W4. Leaving the trigger schedules t1 to
 * re-enable them after 5 seconds. RestartCode.Cam is cleared on first contact and set again only
 * by MessageOff.
 */
using UnityEngine;

public class StopTraffic : MonoBehaviour {
public GameObject  Bus,Traffic;
public GameObject FrontCamera,RccMainCamera;	

public GameObject W1,W2,W3,W4;

/// <summary>
/// JustOnce limits the Cam reset to the first OnTriggerStay for the lifetime of this object.
/// </summary>
bool GirlPannel,JustOnce;

void Start()
{
JustOnce=true;
}

void OnTriggerStay (Collider col)
{
if (col.gameObject.tag =="Player")
	{
	if(JustOnce){
	RestartCode.Cam = false;
	JustOnce=false;
	}
		// These are rewritten on every physics step while the player stays, so anything that
		// re-enables them during that time is overridden on the next step.
		Traffic.GetComponent<CurvySpline>().enabled=false;
	W1.GetComponent<Animator>().enabled=false;
    W2.GetComponent<Animator>().enabled=false;  
    W3.GetComponent<Animator>().enabled=false;  
    W4.GetComponent<Animator>().enabled=false;  
  
	}
}

    void OnTriggerExit (Collider col)
  {
   if (col.gameObject.tag == "Player")
  {
   // If the player re-enters within the 5 seconds, t1 still fires, and OnTriggerStay disables
   // everything again on the following step.
   Invoke("t1", 5f);

  }
  }
 
void t1(){
Traffic.GetComponent<CurvySpline>().enabled=true;
W1.GetComponent<Animator>().enabled=true;
W2.GetComponent<Animator>().enabled=true;
W3.GetComponent<Animator>().enabled=true;
W4.GetComponent<Animator>().enabled=true;
 }


public void MessageOff(){
RestartCode.Cam = true;	
}




void Update () {
	if(GirlPannel){
	GirlPannel=false;

	}
}
}
