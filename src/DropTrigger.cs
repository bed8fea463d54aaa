/*
 * Runs a passenger drop-off stop. Entering as Player shows the drop button and leaving hides it.
 * Drop hides the driving HUD, freezes the bus and traffic, then starts an Invoke chain: t1 lowers
 * the bus, t2 opens the doors, t3 swaps in a dummy, t4 closes the doors, t6 raises the bus and t5
 * restores control. The delays use scaled time, so timeScale 0 holds the chain in place.
 */
using UnityEngine;

public class DropTrigger : MonoBehaviour {
	public GameObject GB;
	
	public GameObject DropButton,DropPassenger,TruckPark,Man,DummyMan,BusDoor1,BusDoor2,BusDoor3,BusDoor4,BusDoor5;

	public GameObject RccMainCamera,FrontCamera,BusFrontCameraPick,BusFront,GameTime,Bus,BusDU,Gas,Right,Left,HandBrake,Pause,Gear,RPM,Location,Horn,HealthBar,Camera,KMH,
	Time,Driver,Score,LS,RS,D,R,Control,TriggerCollider,TriggerParticle,Traffic;

	/// <summary>
	/// SW asks t5 to switch the bus to steering-wheel control, and t5 clears it, so it applies to
	/// one stop.
	/// </summary>
	public static bool PickBrake,SW;

	private void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {
			DropButton.SetActive(true);
			DropPassenger.SetActive(true);
		}
	}
	private void OnTriggerExit (Collider col) {
		if (col.gameObject.tag == "Player") {
			DropButton.SetActive(false);
			DropPassenger.SetActive(false);
		}
	}

	public void Drop(){
		GB.SetActive (false);
		Bus.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
		DropButton.SetActive (false);
		DropPassenger.SetActive(false);
		RestartCode.Cam = false;
		RccMainCamera.SetActive(false);
		GameTime.SetActive(false);
		// A kinematic body ignores forces, so the bus stays put while the animations play.
		Bus.GetComponent<Rigidbody>().isKinematic=true;
		Gas.SetActive(false);
		Right.SetActive(false);
		Left.SetActive(false);
		HandBrake.SetActive(false);
		// Both the objects and their Image components are switched off, and t5 restores both,
		// because restoring only one would leave the controls invisible.
		Gas.GetComponent<UnityEngine.UI.Image>().enabled = false;
		Right.GetComponent<UnityEngine.UI.Image>().enabled = false;
		Left.GetComponent<UnityEngine.UI.Image>().enabled = false;
		HandBrake.GetComponent<UnityEngine.UI.Image>().enabled = false;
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
		FrontCamera.SetActive(false);
		BusFront.SetActive (false);
		BusFrontCameraPick.SetActive(true);
		TriggerCollider.GetComponent<BoxCollider>().enabled=false;
		TriggerParticle.SetActive(false);
		Traffic.GetComponent<CurvySpline>().enabled=false;
		

		// The chain delays are 1 s to t1, 1 to t2, 1 to t3, 4 to t4, 1 to t6 and 1 to t5, 9 s in
		// total.
		Invoke ("t1", 1f);

	}

	void t1(){
		
		BusDU.GetComponent<Animation>().Play("BusDown");
		
		Invoke ("t2", 1f);
	}
	
	void t2(){
		BusDoor1.GetComponent<Animation>().Play ("DoorOpen");
		BusDoor2.GetComponent<Animation>().Play ("DoorOpen");
		BusDoor3.GetComponent<Animation>().Play ("DoorOpen");
		BusDoor4.GetComponent<Animation>().Play ("DoorOpen");
		BusDoor5.GetComponent<Animation>().Play ("DoorOpen");
		Invoke ("t3", 1f);
	}
	
	
	
	void t3(){
		Man.SetActive(false);
		DummyMan.SetActive(true);
		Invoke ("t4", 4f);
	}
	
	void t4(){
		BusDoor1.GetComponent<Animation>().Play ("DoorClose");
		BusDoor2.GetComponent<Animation>().Play ("DoorClose");
		BusDoor3.GetComponent<Animation>().Play ("DoorClose");
		BusDoor4.GetComponent<Animation>().Play ("DoorClose");
		BusDoor5.GetComponent<Animation>().Play ("DoorClose");
		// t6 runs before t5, because the chain follows the Invoke names and not the numbering.
		Invoke ("t6", 1f);
	}
	
	
	
	
	
	void t6(){
		BusDU.GetComponent<Animation>().Play("BusUp");
		
		Invoke ("t5", 1f);
	}
	
	
	void t5 () {

		// The stop ends in steering-wheel mode, with accelerometer steering off, only when SW was
		// set.
		if (SW == true) {
			Bus.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
			Bus.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			SW = false;
		}

		RestartCode.Cam = true;
		GameTime.SetActive(true);
		Traffic.GetComponent<CurvySpline>().enabled=true;
		Bus.GetComponent<RCCCarControllerV2>().enabled = true;
		Bus.GetComponent<Rigidbody>().isKinematic=false;
		Gas.SetActive(true);
		Right.SetActive(true);
		Left.SetActive(true);
		HandBrake.SetActive(true);
		Gas.GetComponent<UnityEngine.UI.Image>().enabled = true;
		Right.GetComponent<UnityEngine.UI.Image>().enabled = true;
		Left.GetComponent<UnityEngine.UI.Image>().enabled = true;
		HandBrake.GetComponent<UnityEngine.UI.Image>().enabled = true;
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
		RccMainCamera.SetActive(true);
		BusFrontCameraPick.SetActive(true);
		



		DummyMan.SetActive(false);
		// FrontCamera, BusFront, TriggerCollider's box collider and TriggerParticle are not
		// restored, so they stay off after the stop.
		BusFrontCameraPick.SetActive(false);
		TruckPark.SetActive(true);
		GB.SetActive (true);
		ControlChange.Control_Change = true;
	}

}
