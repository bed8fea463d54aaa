/*
 * Runs a five-car garage backed by PlayerPrefs. PurchaseCar2 to PurchaseCar5 each take a fixed
 * price from the credit stored under "P" and set a "PURCarN" flag. Update reads those flags every
 * frame and hides the matching Buy and L objects. The Select methods record which car is chosen
 * and reset menu state in PlayerPrefs and in the static check flags of other scripts. A failed
 * purchase hides Buses and shows NotEnoughCredit instead of changing any stored value.
 */
using UnityEngine;

public class PlayerPrefPurchaseCarCode : MonoBehaviour{

public AudioClip Click;

/// <summary>
/// Shown, with Buses hidden, only when the credit check in a purchase method fails; nothing in this
/// class hides it again.
/// </summary>
public GameObject NotEnoughCredit;	
public GameObject Buses;	

/// <summary>
/// Buy2 to Buy5 and L2 to L5 belong to cars 2 to 5. Car 1 has neither, because it is never bought
/// here.
/// </summary>
public GameObject Buy2,Buy3,Buy4,Buy5;	
public GameObject L2,L3,L4,L5;	



	/// <summary>
	/// Price 999. The test is &gt;=, so an exact balance buys the car: P=999 leaves 0, and P=998
	/// shows NotEnoughCredit. A missing "P" key reads as 0, so a player with no saved credit always
	/// fails.
	/// </summary>
	public void PurchaseCar2(){
		
		AudioSource.PlayClipAtPoint(Click,transform.position);

		if(PlayerPrefs.GetInt("P") >= 999){
	
			int Val = PlayerPrefs.GetInt("P");
			// The same stored value that passed the check is reduced, so the balance can reach 0
			// but cannot go below it.
			Val -= 999;
			PlayerPrefs.SetInt("P",Val);
			
			// This flag is what Update polls to hide the buy controls. Nothing here checks it
			// before buying, so a second call charges again.
			PlayerPrefs.SetInt("PURCar2",1);
		} else {

			Buses.SetActive(false);
			NotEnoughCredit.SetActive(true);
		}	
		
	}

	/// <summary>
	/// Same flow as PurchaseCar2 with price 1499.
	/// </summary>
	public void PurchaseCar3(){
		
		AudioSource.PlayClipAtPoint(Click,transform.position);

		if(PlayerPrefs.GetInt("P") >= 1499){
	
			int Val = PlayerPrefs.GetInt("P");
			Val -= 1499;
			PlayerPrefs.SetInt("P",Val);
			
			PlayerPrefs.SetInt("PURCar3",1);
		} else {

			Buses.SetActive(false);
			NotEnoughCredit.SetActive(true);
		}	
		
	}

	/// <summary>
	/// Same flow with price 1999.
	/// </summary>
	public void PurchaseCar4(){
		
		AudioSource.PlayClipAtPoint(Click,transform.position);

		if(PlayerPrefs.GetInt("P") >= 1999){
	
			int Val = PlayerPrefs.GetInt("P");
			Val -= 1999;
			PlayerPrefs.SetInt("P",Val);
			
			PlayerPrefs.SetInt("PURCar4",1);
		} else {

			Buses.SetActive(false);
			NotEnoughCredit.SetActive(true);
		}	
		
	}

	/// <summary>
	/// Same flow with price 2499.
	/// </summary>
	public void PurchaseCar5(){
		
		AudioSource.PlayClipAtPoint(Click,transform.position);

		if(PlayerPrefs.GetInt("P") >= 2499){
	
			int Val = PlayerPrefs.GetInt("P");
			Val -= 2499;
			PlayerPrefs.SetInt("P",Val);
			
			PlayerPrefs.SetInt("PURCar5",1);
		} else {

			Buses.SetActive(false);
			NotEnoughCredit.SetActive(true);
		}	
		
	}


/// <summary>
/// Hiding happens by polling rather than inside the purchase methods, so a flag written anywhere
/// takes effect on the next frame. Setting a flag back to 0 does not re-show the objects.
/// </summary>
void Update(){

		if(PlayerPrefs.GetInt("PURCar2") == 1) {
		Buy2.SetActive(false);
		L2.SetActive(false);
		}
		if(PlayerPrefs.GetInt("PURCar3") == 1) {
		Buy3.SetActive(false);
		L3.SetActive(false);
		}
		if(PlayerPrefs.GetInt("PURCar4") == 1) {
		Buy4.SetActive(false);
		L4.SetActive(false);
		}
		if(PlayerPrefs.GetInt("PURCar5") == 1) {
		Buy5.SetActive(false);
		L5.SetActive(false);
		}
}

/// <summary>
/// Each Select method leaves exactly one of Car1..Car5 at 1. Setting SelectModeCheck.Mode_Check
/// makes that script re-read "SMode" on its next Update. Because "SMode" was just set to 0, its
/// panel is hidden.
/// </summary>
public void Select1()
	{  
	AudioSource.PlayClipAtPoint(Click,transform.position);
	MainMenuCheck.Main_Check=false;
	GarageCheck.Garage_Check=true;
	SelectModeCheck.Mode_Check = true;
	FreeModeCheck.FreeMode_Check = false;
	PlayerPrefs.SetInt("Main",0);
	PlayerPrefs.SetInt("Restart1",1);
	PlayerPrefs.SetInt("Garage",0);
	PlayerPrefs.SetInt("FMode",0);
	PlayerPrefs.SetInt("SMode",0);
	PlayerPrefs.SetInt("Level",0);

	
	// Select1 does not write "Restart", unlike Select2 to Select5, which set it to 0.
	PlayerPrefs.SetInt("Car1",1);
	PlayerPrefs.SetInt("Car2",0);
	PlayerPrefs.SetInt("Car3",0);
	PlayerPrefs.SetInt("Car4",0);
	PlayerPrefs.SetInt("Car5",0);

	}

	/// <summary>
	/// Same as Select1 except that car 2 is flagged and "Restart" is cleared.
	/// </summary>
	public void Select2()
	{  
	AudioSource.PlayClipAtPoint(Click,transform.position);

	MainMenuCheck.Main_Check=false;
	GarageCheck.Garage_Check=true;
	SelectModeCheck.Mode_Check = true;
	FreeModeCheck.FreeMode_Check = false;
	PlayerPrefs.SetInt("Main",0);
	PlayerPrefs.SetInt("Restart1",1);
	PlayerPrefs.SetInt("Garage",0);
	PlayerPrefs.SetInt("FMode",0);
	PlayerPrefs.SetInt("SMode",0);
	PlayerPrefs.SetInt("Level",0);
	PlayerPrefs.SetInt("Restart",0);
	
	PlayerPrefs.SetInt("Car1",0);
	PlayerPrefs.SetInt("Car2",1);
	PlayerPrefs.SetInt("Car3",0);
	PlayerPrefs.SetInt("Car4",0);
	PlayerPrefs.SetInt("Car5",0);

	}

	public void Select3()
	{  
	AudioSource.PlayClipAtPoint(Click,transform.position);

	MainMenuCheck.Main_Check=false;
	GarageCheck.Garage_Check=true;
	SelectModeCheck.Mode_Check = true;
	FreeModeCheck.FreeMode_Check = false;
	PlayerPrefs.SetInt("Main",0);
	PlayerPrefs.SetInt("Restart1",1);
	PlayerPrefs.SetInt("Garage",0);
	PlayerPrefs.SetInt("FMode",0);
	PlayerPrefs.SetInt("SMode",0);
	PlayerPrefs.SetInt("Level",0);
	PlayerPrefs.SetInt("Restart",0);
	
	PlayerPrefs.SetInt("Car1",0);
	PlayerPrefs.SetInt("Car2",0);
	PlayerPrefs.SetInt("Car3",1);
	PlayerPrefs.SetInt("Car4",0);
	PlayerPrefs.SetInt("Car5",0);
	}

	public void Select4()
	{  
	AudioSource.PlayClipAtPoint(Click,transform.position);

	MainMenuCheck.Main_Check=false;
	GarageCheck.Garage_Check=true;
	SelectModeCheck.Mode_Check = true;
	FreeModeCheck.FreeMode_Check = false;
	PlayerPrefs.SetInt("Main",0);
	PlayerPrefs.SetInt("Restart1",1);
	PlayerPrefs.SetInt("Garage",0);
	PlayerPrefs.SetInt("FMode",0);
	PlayerPrefs.SetInt("SMode",0);
	PlayerPrefs.SetInt("Level",0);
	PlayerPrefs.SetInt("Restart",0);
	
	PlayerPrefs.SetInt("Car1",0);
	PlayerPrefs.SetInt("Car2",0);
	PlayerPrefs.SetInt("Car3",0);
	PlayerPrefs.SetInt("Car4",1);
	PlayerPrefs.SetInt("Car5",0);
	}

	public void Select5()
	{  
	AudioSource.PlayClipAtPoint(Click,transform.position);

	MainMenuCheck.Main_Check=false;
	GarageCheck.Garage_Check=true;
	SelectModeCheck.Mode_Check = true;
	FreeModeCheck.FreeMode_Check = false;	
	PlayerPrefs.SetInt("Main",0);
	PlayerPrefs.SetInt("Restart1",1);
	PlayerPrefs.SetInt("Garage",0);
	PlayerPrefs.SetInt("FMode",0);
	PlayerPrefs.SetInt("SMode",0);
	PlayerPrefs.SetInt("Level",0);
	PlayerPrefs.SetInt("Restart",0);
	
	PlayerPrefs.SetInt("Car1",0);
	PlayerPrefs.SetInt("Car2",0);
	PlayerPrefs.SetInt("Car3",0);
	PlayerPrefs.SetInt("Car4",0);
	PlayerPrefs.SetInt("Car5",1);
	}

}
