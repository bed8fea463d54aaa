/*
 * Turns a level choice into a delayed level start. Code elsewhere sets one of the static flags L1
 * to L20. On the next frame Update plays a click, zeroes the menu-mode keys in PlayerPrefs,
 * restores normal time, swaps the selection panel for the loading screen and schedules the
 * matching t method three seconds later. That method stores the level number under "Level", hides
 * the loading screen and activates the camera, light, event system and chosen level object, which
 * Start had left off.
 */
using UnityEngine;

public class Levels : MonoBehaviour
{
	/// <summary>
	/// PlayClipAtPoint creates its own temporary audio source, so the click keeps playing after the
	/// Level panel is hidden.
	/// </summary>
	public AudioClip Click;
	/// <summary>
	/// Start switches this camera and light off and every t method switches them back on, so both
	/// stay off while a level is being chosen.
	/// </summary>
	public GameObject RccMainCamera;
	public GameObject DirectionLight;
	/// <summary>
	/// Shown in Update when a flag is handled and hidden by the t method, so it covers the
	/// three-second wait.
	/// </summary>
	public GameObject Loading;
	
	/// <summary>
	/// Level1 to Level20 are matched one to one with t1 to t20; each t method activates only its
	/// own object, and none are deactivated here.
	/// </summary>
	public GameObject Level1;
	public GameObject Level2;
	public GameObject Level3;
	public GameObject Level4;
	public GameObject Level5;
	public GameObject Level6;
	public GameObject Level7;
	public GameObject Level8;
	public GameObject Level9;
	public GameObject Level10;
	public GameObject Level11;
	public GameObject Level12;
	public GameObject Level13;
	public GameObject Level14;
	public GameObject Level15;
	public GameObject Level16;
	public GameObject Level17;
	public GameObject Level18;
	public GameObject Level19;
	public GameObject Level20;
	
	/// <summary>
	/// Hidden in the same step that shows Loading; nothing in this class shows it again.
	/// </summary>
	public GameObject Level;
	
	/// <summary>
	/// Activated together with each level object, after the wait.
	/// </summary>
	public GameObject EventSystem;
	
	/// <summary>
	/// Static request flags, shared by every instance and set outside this class. Update reads and
	/// clears each one, so a single assignment of true causes one load. Setting the same flag again
	/// before its three seconds pass queues a second call of its t method.
	/// </summary>
	public static bool L1;
	public static bool L2;
	public static bool L3;
	public static bool L4;
	public static bool L5;
	public static bool L6;
	public static bool L7;
	public static bool L8;
	public static bool L9;
	public static bool L10;
	public static bool L11;
	public static bool L12;
	public static bool L13;
	public static bool L14;
	public static bool L15;
	public static bool L16;
	public static bool L17;
	public static bool L18;
	public static bool L19;
	public static bool L20;
	
	/// <summary>
	/// Runs before the first Update, so the camera and light are already off when any flag is
	/// handled.
	/// </summary>
	void Start ()
	{
		RccMainCamera.SetActive (false);
		DirectionLight.SetActive (false);
	}

	/// <summary>
	/// Checks all twenty flags every frame, in order from L1 to L20. If several are true in the
	/// same frame, every matching branch runs and each schedules its own t method, so more than one
	/// level object can end up active.
	/// </summary>
	void Update ()
	{
		if (L1) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			// Zeroes the keys that MainGarageCode and LoadingFreeMode set to 1, so code that reads
			// them later, such as MainMenuCheck, gets 0.
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			// Invoke counts scaled time. If timeScale were left at 0 after a pause, the
			// three-second call would never fire, so normal speed is restored before scheduling.
			Time.timeScale = 1;
			// Invoke looks the method up by this string, so renaming t1 without changing the
			// string means Level1 never appears, and no error is raised at compile time.
			Invoke ("t1", 3f);
			Loading.SetActive (true);
			// The selection panel is hidden now, while Level1 appears only when t1 runs, so for
			// three seconds Loading is the only one of these objects that is visible.
			Level.SetActive (false);
			// Clearing the flag stops this branch from running again on the next frame; without
			// it, a new t1 call would be queued every frame.
			L1 = false;
		}
		
		// The branches for L2 to L20 repeat the L1 steps; only the flag that is cleared and the
		// method name passed to Invoke differ.
		if (L2) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t2", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L2 = false;
		}
		
		if (L3) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t3", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L3 = false;
		}
		
		if (L4) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t4", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L4 = false;
		}
		
		if (L5) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t5", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L5 = false;
		}
		
		if (L6) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t6", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L6 = false;
		}
		
		if (L7) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t7", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L7 = false;
		}
		
		if (L8) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t8", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L8 = false;
		}
		
		if (L9) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t9", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L9 = false;
		}
		
		if (L10) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t10", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L10 = false;
		}
		
		// Unlike every other branch, this one plays no click; the remaining steps are the same.
		if (L11) {
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t11", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L11 = false;
		}
		
		if (L12) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t12", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L12 = false;
		}
		
		if (L13) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t13", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L13 = false;
		}
		
		if (L14) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t14", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L14 = false;
		}
		
		if (L15) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t15", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L15 = false;
		}
		
		if (L16) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t16", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L16 = false;
		}
		
		if (L17) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t17", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L17 = false;
		}
		
		if (L18) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t18", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L18 = false;
		}
		
		if (L19) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t19", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L19 = false;
		}
		
		// Last branch: L20 leads to t20, and so to Level20 and a stored level of 20.
		if (L20) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			PlayerPrefs.SetInt ("Main", 0);
			PlayerPrefs.SetInt ("Restart1", 0);
			PlayerPrefs.SetInt ("Garage", 0);
			PlayerPrefs.SetInt ("FMode", 0);
			PlayerPrefs.SetInt ("SMode", 0);
			Time.timeScale = 1;
			Invoke ("t20", 3f);
			Loading.SetActive (true);
			Level.SetActive (false);
			L20 = false;
		}
	}
	
	/// <summary>
	/// Called by Invoke three seconds after L1 was handled. Stores 1 under "Level", the key that
	/// MainGarageCode's methods set to 0, then swaps the loading screen for the camera, light,
	/// Level1 and event system.
	/// </summary>
	void t1 ()
	{
		PlayerPrefs.SetInt ("Level", 1);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level1.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	/// <summary>
	/// Same steps as t1 with the number 2: a true L2 leads here, writes 2 under "Level" and shows
	/// Level2.
	/// </summary>
	void t2 ()
	{
		PlayerPrefs.SetInt ("Level", 2);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level2.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	/// <summary>
	/// Worked case: L3 is set true, Update clears it and queues t3, and three seconds later the
	/// stored level is 3 and Level3 is active.
	/// </summary>
	void t3 ()
	{
		PlayerPrefs.SetInt ("Level", 3);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level3.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t4 ()
	{
		PlayerPrefs.SetInt ("Level", 4);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level4.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t5 ()
	{
		PlayerPrefs.SetInt ("Level", 5);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level5.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t6 ()
	{
		PlayerPrefs.SetInt ("Level", 6);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level6.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t7 ()
	{
		PlayerPrefs.SetInt ("Level", 7);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level7.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t8 ()
	{
		PlayerPrefs.SetInt ("Level", 8);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level8.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t9 ()
	{
		PlayerPrefs.SetInt ("Level", 9);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level9.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t10 ()
	{
		PlayerPrefs.SetInt ("Level", 10);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level10.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	/// <summary>
	/// Reached from the L11 branch, the only one that plays no click before the wait.
	/// </summary>
	void t11 ()
	{
		PlayerPrefs.SetInt ("Level", 11);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level11.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t12 ()
	{
		PlayerPrefs.SetInt ("Level", 12);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level12.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t13 ()
	{
		PlayerPrefs.SetInt ("Level", 13);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level13.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t14 ()
	{
		PlayerPrefs.SetInt ("Level", 14);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level14.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t15 ()
	{
		PlayerPrefs.SetInt ("Level", 15);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level15.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t16 ()
	{
		PlayerPrefs.SetInt ("Level", 16);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level16.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t17 ()
	{
		PlayerPrefs.SetInt ("Level", 17);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level17.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t18 ()
	{
		PlayerPrefs.SetInt ("Level", 18);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level18.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	void t19 ()
	{
		PlayerPrefs.SetInt ("Level", 19);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level19.SetActive (true);
		EventSystem.SetActive (true);
	}
	
	/// <summary>
	/// The highest number this class stores under "Level" is 20; MainGarageCode writes 0 there.
	/// </summary>
	void t20 ()
	{
		PlayerPrefs.SetInt ("Level", 20);
		Loading.SetActive (false);
		RccMainCamera.SetActive (true);
		DirectionLight.SetActive (true);
		Level20.SetActive (true);
		EventSystem.SetActive (true);
	}
}
