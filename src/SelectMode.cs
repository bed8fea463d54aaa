/*
 * Handles the mode-select buttons. Each handler writes a fixed set of PlayerPrefs keys and static
 * check flags that other menu scripts read on their next Update.
 */
using UnityEngine;

public class SelectMode : MonoBehaviour {

bool OnlyOnce;
public AudioClip Click;
public GameObject GarageP;
public GameObject FreeModeLoading;
public GameObject BlackPannel;

	void Start () 
	{
	if(PlayerPrefs.GetInt("ADS") != 1){

	}
	OnlyOnce = true;
	}


/// <summary>
/// Opens the garage with BlackPannel and FreeModeLoading. It clears "Restart1" and sets
/// FreeModeCheck.FreeMode_Check. Mode_Check set with "SMode" 0 makes SelectModeCheck hide its panel
/// on the next frame.
/// </summary>
public void FreeMode()	{
	GarageP.SetActive(true);
	BlackPannel.SetActive(true);
	FreeModeLoading.SetActive(true);
	AudioSource.PlayClipAtPoint(Click,transform.position);
	
	PlayerPrefs.SetInt("Level",0);
	PlayerPrefs.SetInt("Restart1",0);
	PlayerPrefs.SetInt("Main",0);
	PlayerPrefs.SetInt("Garage",0);
	PlayerPrefs.SetInt("FMode",0);
	PlayerPrefs.SetInt("SMode",0);

	MainMenuCheck.Main_Check=false;
	GarageCheck.Garage_Check=false;
	SelectModeCheck.Mode_Check = true;
    FreeModeCheck.FreeMode_Check = true;
	}

	/// <summary>
	/// Writes the same keys and flags as FreeMode except that "Restart1" is 1, the value the car
	/// Select methods also write. Only GarageP is shown, with no loading or black panel.
	/// </summary>
	public void LevelMode()	{
	AudioSource.PlayClipAtPoint(Click,transform.position);
     	GarageP.SetActive(true);
		PlayerPrefs.SetInt("Level",0);
		PlayerPrefs.SetInt("Restart1",1);
		PlayerPrefs.SetInt("Main",0);
		PlayerPrefs.SetInt("Garage",0);
		PlayerPrefs.SetInt("FMode",0);
		PlayerPrefs.SetInt("SMode",0);
		MainMenuCheck.Main_Check=false;
		GarageCheck.Garage_Check=false;
		SelectModeCheck.Mode_Check = true;
       FreeModeCheck.FreeMode_Check = true;

       print("Load");
	}
	
	/// <summary>
	/// The only handler here that sets "Garage" to 1, and it also raises GarageCheck.Garage_Check.
	/// FreeMode_Check is cleared, the reverse of the two mode buttons.
	/// </summary>
	public void Back () 
	{
		PlayerPrefs.SetInt("Level",0);
		PlayerPrefs.SetInt("Restart1",0);
		PlayerPrefs.SetInt("Main",0);
		PlayerPrefs.SetInt("Garage",1);
		PlayerPrefs.SetInt("FMode",0);
		PlayerPrefs.SetInt("SMode",0);
		MainMenuCheck.Main_Check=false;
		GarageCheck.Garage_Check=true;
		SelectModeCheck.Mode_Check = true;
        FreeModeCheck.FreeMode_Check = false;
		AudioSource.PlayClipAtPoint(Click,transform.position);

		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
