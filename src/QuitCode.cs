/*
 * Escape shows the Quit panel every time it is pressed. Yes exits the application. No hides the
 * panel and reloads the current scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuitCode: MonoBehaviour {
public AudioClip Click;

public GameObject Quit;

// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	if(Input.GetKeyDown(KeyCode.Escape))
	{
		Quit.SetActive(true);

	}
	}

	public void Yes(){
	AudioSource.PlayClipAtPoint(Click,transform.position);

		Application.Quit();	
	}

	public void No(){
		AudioSource.PlayClipAtPoint(Click,transform.position);
		Quit.SetActive(false);
		// Reloading rebuilds every object in the scene but leaves PlayerPrefs untouched.
		Application.LoadLevel(Application.loadedLevelName);
	}
}
