/*
 * Setting cycles the driving controls through three states stored in count: 0 to 1 to 2, then back
 * to 0. State 0 selects steering-wheel control and shows the needle and the T marker. State 1
 * selects accelerometer steering, plays the brake animation and shows B. State 2 selects neither
 * and shows S. Each state also writes the static SW flag on several trigger and level scripts, and
 * RestartCode.Cam. Only state 0 sets the SW flags true, and only state 2 sets Cam true.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingScript: MonoBehaviour {

/// <summary>
/// S, T and B are the markers for the three control states. Exactly one of them is left active
/// after each call.
/// </summary>
public GameObject TruckFront,FrontCamera,BackCamera,MapCamera,Brake;
public GameObject Needle,N1,N2,S,T,B;

public GameObject KMH,KLabel;

public GameObject RccMainCamera,Truck1;

	
/// <summary>
/// Starts at 0, so the first press selects the steering-wheel state.
/// </summary>
private int count;


	// Update is called once per frame
	void Update () {
}


public void Setting () {

// Unlike the other two states, this one does not touch the cameras. Whatever camera was active
// stays active.
if(count==0)
{
TriggerPick3Pick.SW = true;
TriggerPick2Pick.SW=true;
TriggerPick.SW=true;
DropTrigger.SW = true;
TriggerPickLevel5.SW=true;
LevelComplete.SW = true;
LevelPannelScrpt.SW=true;

// CheckCam is raised only here and is never cleared by this script.
TriggerPick.CheckCam = true;
TriggerPick2Pick.CheckCam = true;
TriggerPick3Pick.CheckCam = true;

// The orbit camera is turned off here, and the other states do not turn it back on.
RCCCamManager.useOrbitCamera=false;


RestartCode.Cam = false;

// Hides the KMH image and its label and shows the needle with N2 in place of N1. The other two
// states reverse this.
KMH.GetComponent<Image>().enabled = false;
KLabel.GetComponent<Text>().enabled = false;

Needle.SetActive(true);
N1.GetComponent<Image>().enabled = false;
N2.GetComponent<Image>().enabled = true;

Truck1.GetComponent<RCCCarControllerV2>().steeringWheelControl=true;
Truck1.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer=false;

S.SetActive(false);
T.SetActive(true);
B.SetActive(false);
count++;
}


//Brake setting
else if(count==1)
{

// Only this state plays the brake animation.
Brake.GetComponent<Animation>().Play("BRAKEAnim1");

TriggerPick3Pick.SW = false;
TriggerPick2Pick.SW=false;
TriggerPick.SW=false;
DropTrigger.SW = false;
LevelComplete.SW = false;
LevelPannelScrpt.SW=false;
TriggerPickLevel5.SW = false;
RestartCode.Cam = false;


Needle.SetActive(false);

KMH.GetComponent<Image>().enabled = true;
KLabel.GetComponent<Text>().enabled = true;

N1.GetComponent<Image>().enabled = true;
N2.GetComponent<Image>().enabled = false;


// Switches to RccMainCamera and deactivates the front, back and map cameras and TruckFront. State
// 2 repeats this.
TruckFront.SetActive(false);
 MapCamera.SetActive(false);
	FrontCamera.SetActive(false);
	BackCamera.SetActive(false);
	RccMainCamera.SetActive(true);

Truck1.GetComponent<RCCCarControllerV2>().steeringWheelControl=false;
Truck1.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer=true;


S.SetActive(false);
T.SetActive(false);
B.SetActive(true);

count++;
}

//Straight Setting
else if(count==2)
{
DropTrigger.SW = false;
TriggerPick3Pick.SW = false;
TriggerPick2Pick.SW=false;
TriggerPick.SW=false;
TriggerPickLevel5.SW=false;
// The only state that sets RestartCode.Cam to true.
RestartCode.Cam = true;
LevelComplete.SW = false;
LevelPannelScrpt.SW=false;

Needle.SetActive(false);
KMH.GetComponent<Image>().enabled = true;
KLabel.GetComponent<Text>().enabled = true;

N1.GetComponent<Image>().enabled = true;
N2.GetComponent<Image>().enabled = false;

TruckFront.SetActive(false);
	FrontCamera.SetActive(false);
	BackCamera.SetActive(false);
	RccMainCamera.SetActive(true);
	MapCamera.SetActive(false);

Truck1.GetComponent<RCCCarControllerV2>().steeringWheelControl=false;
Truck1.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer=false;

S.SetActive(true);
T.SetActive(false);
B.SetActive(false);
// Wraps back to the first state instead of incrementing.
count=0;
}

	}
}
