using UnityEngine;

public class SelectModeCheck : MonoBehaviour {

public GameObject SModePannel;
	/// <summary>
	/// One-shot flag: when true, the next Update syncs the panel to the "SMode" pref and clears
	/// itself.
	/// </summary>
	public static bool Mode_Check=false;
	// Use this for initialization
	void Start () 
	{
		// Forces a sync on the first frame after load.
		Mode_Check = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Mode_Check)
		{
			int Val = PlayerPrefs.GetInt("SMode");
			if(Val==1){
			  SModePannel.SetActive(true);
			  Mode_Check = false;	
			}
			else{
			  SModePannel.SetActive(false);
			  Mode_Check = false;	
			}

		}
	}
}
