/*
 * Each call to Right toggles the right-side lights. From count 0 it turns on RightLight and R1 to
 * R5 and turns off every left light. From count 1 it turns everything off and resets.
 */
using UnityEngine;

public class RLight : MonoBehaviour {

public GameObject RightLight,LeftLight;	
public GameObject R1,L1,R2,L2,R3,L3,R4,L4,R5,L5;

/// <summary>
/// Only ever 0 or 1, and 0 on start. It decides which half of the toggle runs.
/// </summary>
private int count;

public void Right(){
if(count==0){
RightLight.SetActive(true);
LeftLight.SetActive(false);	
L1.SetActive(false);R1.SetActive(true);
L2.SetActive(false);R2.SetActive(true);
L3.SetActive(false);R3.SetActive(true);
L4.SetActive(false);R4.SetActive(true);
L5.SetActive(false);R5.SetActive(true);
count++;
}

else if(count==1)
{
RightLight.SetActive(false);LeftLight.SetActive(false);
L1.SetActive(false);R1.SetActive(false);
L2.SetActive(false);R2.SetActive(false);
L3.SetActive(false);R3.SetActive(false);
L4.SetActive(false);R4.SetActive(false);
L5.SetActive(false);R5.SetActive(false);
count=0;
}
}

	void Start () {
		
	}
	void Update () {
	}
}
