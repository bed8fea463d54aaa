/*
 * Each method sets "Level" and the mode keys to 0 and only its own key, "Main" or "Garage", to 1;
 * MainMenuCheck later reads "Main".
 */
using UnityEngine;

public class MainGarageCode : MonoBehaviour
{
	public void MainMenu()
	{
		PlayerPrefs.SetInt("Level",0);
		PlayerPrefs.SetInt ("Main", 1);
		PlayerPrefs.SetInt ("Restart1", 0);
		PlayerPrefs.SetInt ("Garage", 0);
		PlayerPrefs.SetInt ("FMode", 0);
		PlayerPrefs.SetInt ("SMode", 0);
	}
	
	public void Garage()
	{
		PlayerPrefs.SetInt("Level",0);
		PlayerPrefs.SetInt ("Main", 0);
		PlayerPrefs.SetInt ("Restart1", 0);
		PlayerPrefs.SetInt ("Garage", 1);
		PlayerPrefs.SetInt ("FMode", 0);
		PlayerPrefs.SetInt ("SMode", 0);
	}
}
