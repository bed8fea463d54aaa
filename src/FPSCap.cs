using UnityEngine;

public class FPSCap : MonoBehaviour {

	public int rate;
	// Use this for initialization
	void Start () {
		// vSync must be off, or it overrides targetFrameRate.
		QualitySettings.vSyncCount = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Reapplies the cap every frame so a change to rate in the inspector takes effect.
		if(Application.targetFrameRate != rate) {
			Application.targetFrameRate = rate;
		}
		
	}
}
