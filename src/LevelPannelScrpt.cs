/*
 * Hands play from the level panel to driving. Next enables traffic, hides the sub-panel and calls
 * StartEngine. StartEngine unpauses audio, starts the bus's RCCCarControllerV2 and physics, shows
 * the driving controls and hides the level panel. Before that, the static SW flag, set outside
 * this class, decides whether steering-wheel input replaces accelerometer steering.
 */
using UnityEngine;

public class LevelPannelScrpt : MonoBehaviour
{
	//RCC Controller//
	public GameObject Traffic;
	public GameObject LevelSound;
	public GameObject GameTime;
	public GameObject Bus;
	
	//RCC User Butotns//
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
	public GameObject Start_Engine;
	
	public GameObject LevelPannel;
	public GameObject LevelSubPannel;
	
	public GameObject Hand;
	public GameObject FrontHand;
	
	/// <summary>
	/// Static, so one value is shared by every instance; it starts as false.
	/// </summary>
	public static bool SW = false;
	
	void Start ()
	{
		// AudioListener.pause is global, so this resumes any audio that an earlier pause left
		// stopped.
		AudioListener.pause = false;
	}
	
	public void Next()
	{
		Traffic.SetActive (true);
		LevelSubPannel.SetActive (false);
		StartEngine ();
	}

	public void StartEngine()
	{
		AudioListener.pause = false;
		
		if(SW)
		{
			Bus.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
			Bus.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
		}
		
		LevelSound.GetComponent<AudioSource>().enabled = true;
		GameTime.SetActive (true);
		Bus.GetComponent<RCCCarControllerV2>().enabled = true;
		// Turning off isKinematic hands the bus to the physics engine; while it is kinematic,
		// forces from the controller would not move it.
		Bus.GetComponent<Rigidbody>().isKinematic = false;
		
		Gas.SetActive (true);
		Right.SetActive (true);
		Left.SetActive (true);
		HandBrake.SetActive (true);
		
		// The Image components are enabled as well, since SetActive alone does not re-enable an
		// Image component that was disabled.
		Gas.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		Right.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		Left.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		HandBrake.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		
		Pause.SetActive (true);
		Gear.SetActive (true);
		RPM.SetActive (true);
		Location.SetActive (true);
		Horn.SetActive (true);
		HealthBar.SetActive (true);
		Camera.SetActive (true);
		KMH.SetActive (true);
		Time.SetActive (true);
		Driver.SetActive (true);
		Score.SetActive (true);
		LS.SetActive (true);
		RS.SetActive (true);
		D.SetActive (true);
		R.SetActive (true);
		Control.SetActive (true);
		Start_Engine.SetActive (true);
		Hand.SetActive(true);
		FrontHand.SetActive(true);

		LevelPannel.SetActive (false);
		ControlChange.Control_Change=true;
	}
}
