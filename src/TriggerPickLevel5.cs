/*
 * Runs a timed bus pickup. A Player entering the trigger shows the pick prompt. Pick then freezes
 * the bus, hides the driving UI, swaps cameras and pauses traffic. A chain of Invoke calls
 * follows: t1, t2, t3, t14, t4, t6 and t5 lower the bus, open the doors, walk the passengers in,
 * swap them for dummies, close the doors, raise the bus and restore driving. The static flags
 * RestartCode.Cam and ControlChange.Control_Change are shared with other classes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerPickLevel5 : MonoBehaviour {
public GameObject Brake;
public GameObject Gear_F;
public GameObject Gear_R;


	public GameObject PickButton;
	public GameObject PickPassenger;

	public GameObject BusCharacter1;
	public GameObject BusCharacter2;
	public GameObject BusCharacter3;
	public GameObject BusCharacter4;
	public GameObject BusCharacter5;

	public GameObject Door1;
	public GameObject Door2;
	public GameObject Door3;
	public GameObject Door4;
	public GameObject Door5;
	public GameObject Man1;
	public GameObject Man3;
	public GameObject Female;

	public GameObject DropTrigger;
	public GameObject DummyMan1;
	public GameObject DummyMan3;
	public GameObject DummyFemale;

	public GameObject BusDoor1;
	public GameObject BusDoor2;
	public GameObject BusDoor3;
	public GameObject BusDoor4;
	public GameObject BusDoor5;


public GameObject RccMainCamera;
public GameObject FrontCamera;
public GameObject BusFrontCameraPick;
public GameObject BusFront;

public GameObject GameTime;
public GameObject Bus;
public GameObject BusDU;


public GameObject Gas;
public GameObject Right;
public GameObject Left;
public GameObject HandBrake;
public GameObject Pause;
public GameObject Gear;
public GameObject RPM;
public GameObject Location;

public GameObject Horn;
public GameObject HealthBar;
public GameObject Camera;
public GameObject KMH;
public GameObject Time;
public GameObject Driver;
public GameObject Score;
public GameObject LS;
public GameObject RS;
public GameObject D;
public GameObject R;
public GameObject Control;
public GameObject TriggerCollider;
public GameObject TriggerParticle;
public GameObject Traffic;
/// <summary>
/// Static, so shared by every instance; this class only clears it, when the Player leaves the
/// trigger.
/// </summary>
public static bool PickBrake;

/// <summary>
/// Static one-shot flag: if true when t5 runs, steering-wheel control is restored and the flag is
/// reset to false.
/// </summary>
public static bool SW;

/// <summary>
/// Only Player-tagged colliders show the pick button and prompt; any other collider is ignored.
/// </summary>
void OnTriggerEnter (Collider col)
	{
		
		if (col.gameObject.tag == "Player") {
		PickButton.SetActive(true);
		PickPassenger.SetActive(true);
		}
	}

	/// <summary>
	/// Leaving before Pick is pressed hides the button again, so the pickup can only start from
	/// inside the trigger.
	/// </summary>
	void OnTriggerExit (Collider col)
	{
		
		if (col.gameObject.tag == "Player") {
			PickBrake = false;
				PickButton.SetActive(false);
		PickPassenger.SetActive(false);
		}
	}


/// <summary>
/// Starts the pickup. Almost everything switched off here is switched back on in t5, so any new
/// element hidden here must also be restored there.
/// </summary>
public void Pick(){

		Bus.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
		PickButton.SetActive(false);
			Gear_F.SetActive(true);
		Gear_R.SetActive(false);
		Brake.GetComponent<Image>().enabled = false;
		Brake.SetActive(false);
		// A kinematic Rigidbody ignores forces, which holds the bus still while passengers board;
		// t5 clears it.
		Bus.GetComponent<Rigidbody> ().isKinematic = true;
		PickPassenger.SetActive(false);
		RestartCode.Cam = false;
		BusCharacter1.SetActive(true);
		BusCharacter2.SetActive(true);
		BusCharacter3.SetActive(true);
		BusCharacter4.SetActive(true);
		BusCharacter5.SetActive(true);
		Door1.SetActive(false);
		Door2.SetActive(false);
		Door3.SetActive(false);
		Door4.SetActive(false);
		Door5.SetActive(false);
		GameTime.SetActive(false);
			
			Bus.GetComponent<Rigidbody> ().isKinematic = true;
		Gas.SetActive(false);
		Right.SetActive(false);
		Left.SetActive(false);
		HandBrake.SetActive(false);
		Gas.GetComponent<Image>().enabled = false;
		Right.GetComponent<Image>().enabled = false;
		Left.GetComponent<Image>().enabled = false;
		HandBrake.GetComponent<Image>().enabled = false;
		Pause.SetActive(false);
		Gear.SetActive(false);
		RPM.SetActive(false);
		Location.SetActive(false);
		Horn.SetActive(false);
		HealthBar.SetActive(false);
		Camera.SetActive(false);
		KMH.SetActive(false);
		Time.SetActive(false);
		Driver.SetActive(false);
		Score.SetActive(false);
		LS.SetActive(false);
		RS.SetActive(false);
		D.SetActive(false);
		R.SetActive(false);
		Control.SetActive(false);
		RccMainCamera.GetComponent<Camera>().enabled =false;
		FrontCamera.SetActive(false);
		BusFront.SetActive(false);
		BusFrontCameraPick.SetActive(true);
		// t5 does not re-enable this BoxCollider, so it stays off after the pickup.
		TriggerCollider.GetComponent<BoxCollider>().enabled = false;
		TriggerParticle.SetActive(false);
		Traffic.GetComponent<CurvySpline>().enabled = false;
		// Invoke finds methods by their name string, so renaming any t method breaks the chain
		// without a compile error. Timeline from Pick: t1 at 1 s, t2 at 2 s, t3 at 3 s, t14 at 10
		// s, t4 at 13 s, t6 at 14 s and t5 at 15 s.
		Invoke("t1",1);
		
	}


void t1 (){
BusDU.GetComponent<Animation>().Play("BusDown");
Invoke("t2",1);
}

void t2(){
BusDoor1.GetComponent<Animation>().Play("DoorOpen");
BusDoor2.GetComponent<Animation>().Play("DoorOpen");
BusDoor3.GetComponent<Animation>().Play("DoorOpen");
BusDoor4.GetComponent<Animation>().Play("DoorOpen");
BusDoor5.GetComponent<Animation>().Play("DoorOpen");

Invoke("t3",1);
}

/// <summary>
/// Enables each passenger's Traffic component and plays its walk animation.
/// </summary>
void t3(){
Man1.GetComponent<Traffic>().enabled = true;
Man1.GetComponent<Animation>().Play("walk");
Man3.GetComponent<Traffic>().enabled = true;
Man3.GetComponent<Animation>().Play("walk");
Female.GetComponent<Traffic>().enabled = true;
	Female.GetComponent<Animation>().Play("walk");
	

	
// Both delays count from t3. t14 fires 7 s later and t4 fires 10 s later, so Man3 is swapped for
// its dummy before the doors close.
Invoke("t4",10);
Invoke("t14",7);
}

/// <summary>
/// Replaces Man3 with DummyMan3 by switching which object is active.
/// </summary>
void t14(){

				Man3.SetActive(false);
				DummyMan3.SetActive(true);

}

/// <summary>
/// Closes all five doors, then swaps Man1 and Female for their dummies in the same way t14 swaps
/// Man3.
/// </summary>
void t4(){
BusDoor1.GetComponent<Animation>().Play("DoorClose");
BusDoor2.GetComponent<Animation>().Play("DoorClose");
BusDoor3.GetComponent<Animation>().Play("DoorClose");
BusDoor4.GetComponent<Animation>().Play("DoorClose");
BusDoor5.GetComponent<Animation>().Play("DoorClose");
	Man1.SetActive(false);
	DummyMan1.SetActive(true);
Female.SetActive(false);
DummyFemale.SetActive(true);
Invoke("t6",1);

}

/// <summary>
/// Plays BusUp, which follows t1's BusDown, one second before t5 restores control.
/// </summary>
void t6(){
BusDU.GetComponent<Animation>().Play("BusUp");
Invoke("t5",1);
}
/// <summary>
/// Ends the sequence by undoing Pick and activating DropTrigger.
/// </summary>
void t5(){
		if (SW) {
		Bus.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
		Bus.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;

		SW = false;
		}
		GameTime.SetActive(true);
		RestartCode.Cam = true;

		Traffic.GetComponent<CurvySpline>().enabled = true;
		// Pick does not disable this component, only its steeringWheelControl; here the whole
		// controller is enabled.
		Bus.GetComponent<RCCCarControllerV2>().enabled = true;
		Bus.GetComponent<Rigidbody> ().isKinematic = false;
	Gas.SetActive(true);
		Right.SetActive(true);
		Left.SetActive(true);
		HandBrake.SetActive(true);
		Gas.GetComponent<Image>().enabled = true;
		Right.GetComponent<Image>().enabled = true;
		Left.GetComponent<Image>().enabled = true;
		HandBrake.GetComponent<Image>().enabled = true;
		Pause.SetActive(true);
		Gear.SetActive(true);
		RPM.SetActive(true);
		Location.SetActive(true);
		Horn.SetActive(true);
		HealthBar.SetActive(true);
		Camera.SetActive(true);
		KMH.SetActive(true);
		Time.SetActive(true);
		Driver.SetActive(true);
		Score.SetActive(true);
		LS.SetActive(true);
		RS.SetActive(true);
		D.SetActive(true);
		R.SetActive(true);
		Control.SetActive(true);
	
		RccMainCamera.GetComponent<Camera>().enabled = true;
		BusFrontCameraPick.SetActive(false);
		BusCharacter1.SetActive(false);
		BusCharacter2.SetActive(false);
		BusCharacter3.SetActive(false);
		BusCharacter4.SetActive(false);
		BusCharacter5.SetActive(false);
		Door1.SetActive(true);
		Door2.SetActive(true);
		Door3.SetActive(true);
		Door4.SetActive(true);
		Door5.SetActive(true);
			// Activates DropTrigger, which nothing else in this class activates.
			DropTrigger.SetActive(true);

		// Sets the static ControlChange.Control_Change flag once the bus can be driven again.
		ControlChange.Control_Change = true;

}
}
