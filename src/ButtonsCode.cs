/*
 * Handles the pause, resume, restart, menu and garage buttons during play. Pause and Resume each
 * work in two steps joined by a 0.2 s Invoke. The time scale is changed on the side of that delay
 * where it is still 1, because Invoke counts scaled time and would never fire at 0. The restart,
 * next, menu and garage handlers all load the Environment scene. They mark which mode they want
 * through static check flags and PlayerPrefs keys such as Main, Garage, FMode and SMode.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class ButtonsCode : MonoBehaviour {
	public GameObject D,R,Levels;
	public GameObject Music_AudioListener,RccCamera_AudioListener;

	private bool Ads;

	public GameObject MainMenuP,MainMenuP2,GarageP,Load,MLoad;

	public GameObject RCCMainCamera,Bus,PausePannel,FreeModePausePannel,LevelComplete,Loading;
	public AudioClip Click;

	private bool OnlyOnce,OnlyOnce2,OnlyOnce3;

	// Use this for initialization
	void Start () {


		System.GC.Collect();
		
		GambitAdsManager.Instance.HideLargeAdmobBanner();

		Ads = true;

		OnlyOnce = true;
		OnlyOnce2 = true;
		OnlyOnce3 = true;
		
		
	}
   
	public void D_R(){
		D.SetActive (true);
		R.SetActive (false);
	}

	public void QuardBike(){


		AudioSource.PlayClipAtPoint (Click, transform.position);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.quadbike");
	}



    /// <summary>
    /// Unlike Pause, this freezes time at once and shows no banner, since nothing here waits on an
    /// Invoke.
    /// </summary>
    public void FreeModePause()
    {
        Bus.GetComponent<RCCCarControllerV2>().enabled = false;

        AudioListener.pause = true;
		
		Ads = true;


        FreeModePausePannel.SetActive(true);

		Time.timeScale = 0f;
		
		
	

	}

    /// <summary>
    /// Free-mode resume brings the audio back with the bus controller and time.
    /// </summary>
    public void FreeModeResume()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);

        AudioListener.pause = false;
        Bus.GetComponent<RCCCarControllerV2>().enabled = true;
		
		FreeModePausePannel.SetActive(false);
		
		Time.timeScale = 1f;
		
		
	}

    public void Pause(){
		Bus.GetComponent<RCCCarControllerV2>().enabled=false;

		AudioListener.pause = true;
		
		Ads = true;
		
		PausePannel.SetActive(true);
		// T1 has to run while time still flows, because at timeScale 0 this 0.2 s Invoke would
		// never elapse, so the freeze happens inside T1.
		Invoke("T1",0.2f);
		
		
		
		
	}
    private void T1()
    {
        Time.timeScale = 0f;
        GambitAdsManager.Instance.UnityAdmob();
        GambitAdsManager.Instance.ShowLargeAdmobBanner();

    }
    public void Resume(){
		GambitAdsManager.Instance.HideLargeAdmobBanner();
		// Time is restored before T11 is scheduled, for the same reason that Pause defers its
		// freeze.
		Time.timeScale = 1f;
		Invoke ("T11", 0.2f);
		
		
	}
	void T11(){
		// The listener is unpaused before the click so the clip can be heard, because new sources
		// stay silent while AudioListener.pause is true.
		AudioListener.pause=false;
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Bus.GetComponent<RCCCarControllerV2>().enabled=true;
		PausePannel.SetActive (false);
		
		
	}
	
	
	public void RestartFreeMode(){
		GambitAdsManager.Instance.HideLargeAdmobBanner();
		AudioListener.pause=false;
		RestartCode.Cam=true;
		PlayerPrefs.SetInt("Level",0);
		PlayerPrefs.SetInt("Main",0);
		PlayerPrefs.SetInt("Restart1",0);
		PlayerPrefs.SetInt("Garage",0);
		// FMode is the only mode key set to 1 here, and FreeMode_Check is the only static flag set
		// true, which marks a free-mode restart.
		PlayerPrefs.SetInt("FMode",1);
		PlayerPrefs.SetInt("SMode",0);
		
		
	
		MainMenuCheck.Main_Check = false;
		GarageCheck.Garage_Check = false;
		SelectModeCheck.Mode_Check = false;
		FreeModeCheck.FreeMode_Check = true;
	
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Time.timeScale=1f;
        // Loading is shown first, and the load follows after 0.1 s of scaled time, which only
        // elapses because timeScale was just set to 1.
        Loading.SetActive(true);
        Invoke("SceneLoad", 0.1f);

    }
    /// <summary>
    /// Clears every mode flag and key to 0, hides the bus and enables RestartCode on Levels.
    /// Clearing FrontCam makes CameraFront hide its front cameras on its next Update. The Level key
    /// is left as it is.
    /// </summary>
    public void Restart()
    {
		GambitAdsManager.Instance.HideLargeAdmobBanner();
		MainMenuCheck.Main_Check = false;
		GarageCheck.Garage_Check = false;
		SelectModeCheck.Mode_Check = false;
		FreeModeCheck.FreeMode_Check = false;
		AudioListener.pause = false;
		Bus.SetActive(false);
		Levels.GetComponent<RestartCode> ().enabled = true;
		CameraFront.FrontCam = false;
		RestartCode.Cam = true;
		PlayerPrefs.SetInt("Main",0);
		PlayerPrefs.SetInt("Restart1",0);
		PlayerPrefs.SetInt("Garage",0);
		PlayerPrefs.SetInt("FMode",0);
		PlayerPrefs.SetInt("SMode",0);

        

        AudioSource.PlayClipAtPoint (Click, transform.position);
		Time.timeScale=1f;
        Invoke("SceneLoad", 0.1f);

    }

    /// <summary>
    /// This is the target of the delayed loads in RestartFreeMode and Restart.
    /// </summary>
    private void SceneLoad()
    {
		
        SceneManager.LoadScene("Environment");
    }
	
	

	public void Next(){


        AudioSource.PlayClipAtPoint(Click, transform.position);
        AudioListener.pause = false;
        Application.LoadLevel("Environment");
		// The load takes effect after this call returns, so the flags and the Level key below are
		// still written before the new scene starts.
		MainMenuCheck.Main_Check = false;
		GarageCheck.Garage_Check = false;
		SelectModeCheck.Mode_Check = false;
		FreeModeCheck.FreeMode_Check = false;
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			
		} 
		Time.timeScale=1f;
		PlayerPrefs.SetInt("Level",0);
		
	}

	/// <summary>
	/// Only writes Restart 0 and plays the click, with no scene or panel change.
	/// </summary>
	public void Main(){
		
		
		AudioSource.PlayClipAtPoint (Click, transform.position);

		PlayerPrefs.SetInt("Restart",0);

	}

	public void MainMenu(){
		GambitAdsManager.Instance.HideLargeAdmobBanner();
		
		AudioSource.PlayClipAtPoint (Click, transform.position);
		MainMenuP.SetActive (true);
		MainMenuP2.SetActive (true);
		
		AudioListener.pause = false;
		Bus.SetActive(false);
		
		RestartCode.Cam = true;
		Load.SetActive(true);
		PausePannel.SetActive (false);
        FreeModePausePannel.SetActive (false);
        Time.timeScale = 1f;
		// Main 1 together with Main_Check true marks a menu request for the reloaded Environment
		// scene, and Garage follows the same scheme with its own key and flag.
		PlayerPrefs.SetInt("Main",1);
		PlayerPrefs.SetInt("Restart1",0);
		PlayerPrefs.SetInt("Garage",0);
		PlayerPrefs.SetInt("FMode",0);
		PlayerPrefs.SetInt("SMode",0);
		PlayerPrefs.SetInt("Level",0);

		MainMenuCheck.Main_Check = true;
		GarageCheck.Garage_Check = false;
		SelectModeCheck.Mode_Check = false;
		FreeModeCheck.FreeMode_Check = false;
		
		SceneManager.LoadScene ("Environment");
	}

	public void Garage(){
		GambitAdsManager.Instance.HideLargeAdmobBanner();
		AudioListener.pause = false;

		MLoad.SetActive(true);
		GarageP.SetActive(true);
		Bus.SetActive(false);
		Time.timeScale=1f;
        PausePannel.SetActive (false);
        FreeModePausePannel.SetActive (false);
		
		AudioSource.PlayClipAtPoint (Click, transform.position);
		PlayerPrefs.SetInt("Main",0);
		PlayerPrefs.SetInt("Restart1",0);
		PlayerPrefs.SetInt("Garage",1);
		PlayerPrefs.SetInt("FMode",0);
		PlayerPrefs.SetInt("SMode",0);
		PlayerPrefs.SetInt("Level",0);

		MainMenuCheck.Main_Check = false;
		GarageCheck.Garage_Check = true;
		SelectModeCheck.Mode_Check = false;
		FreeModeCheck.FreeMode_Check = false;
		
		SceneManager.LoadScene ("Environment");
	}
}
