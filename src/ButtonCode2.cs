/*
 * UI button handlers for a pause panel, a level-complete panel and scene changes. Pause freezes
 * the game by setting Time.timeScale to 0, and Resume, Restart, Next, MainMenu and Garage set it
 * back to 1, since the value is global and survives scene loads. Several handlers write
 * PlayerPrefs keys such as Restart and Level.
 */
using UnityEngine;

public class ButtonCode2 : MonoBehaviour {
	public AudioClip Click;

	public GameObject PausePannel,LevelComplete,LevelSelectionPannel;

	private bool OnlyOnce;

	// Use this for initialization
	void Start () {
		

		OnlyOnce = true;
	}

	public void Pause(){
		AudioSource.PlayClipAtPoint (Click, transform.position);
		PausePannel.SetActive(true);
		Time.timeScale = 0f;
	}

	public void Resume(){
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			
		} 
		AudioSource.PlayClipAtPoint (Click, transform.position);

        PausePannel.SetActive (false);

		Time.timeScale = 1f;
	}
	
	public void Restart(){
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			
		} 
		// The static RestartCode.Cam flag is set before the load, so it keeps its value into the
		// loaded scene.
		RestartCode.Cam = true;
		PlayerPrefs.SetInt ("Restart", 0);

		AudioSource.PlayClipAtPoint (Click, transform.position);

		Time.timeScale = 1f;
		
		Application.LoadLevel ("FreeMode1");
	}

	public void Next(){
		
		Time.timeScale = 1f;
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			
		} 
		LevelComplete.SetActive(false);
		// Next loads no scene: it swaps the level-complete panel for level selection and writes
		// Level 0 and Restart 1.
		PlayerPrefs.SetInt ("Level", 0);
		PlayerPrefs.SetInt ("Restart", 1);
		LevelSelectionPannel.SetActive(true);
	}

	public void Main(){
        
        PlayerPrefs.SetInt("Restart", 0);

        AudioSource.PlayClipAtPoint(Click, transform.position);

    }

    public void MainMenu()
    {
        Time.timeScale = 1f;
        AudioSource.PlayClipAtPoint(Click, transform.position);

        Application.LoadLevel("GoToMainMenu");
    }

    public void Garage()
    {
        if (PlayerPrefs.GetInt("ADS") != 1)
        {

        }

        AudioSource.PlayClipAtPoint(Click, transform.position);

        PlayerPrefs.SetInt("Restart", 0);

        Time.timeScale = 1f;

        Application.LoadLevel("GoToGarage");
    }

	
	

}
