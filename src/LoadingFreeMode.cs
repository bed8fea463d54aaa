/*
 * Two seconds after Start, stores 1 under the "FMode" key, shows the camera and free-mode object,
 * hides the loading screen and calls ShowInterstitial.
 */
using UnityEngine;

public class LoadingFreeMode : MonoBehaviour
{
	public GameObject RccMainCamera;
	public GameObject Loading;
	public GameObject FreeMode;
	bool Ads;
	void Start ()
	{
		Invoke ("t1", 2f);
		Ads = true;
	}

	void t1 ()
	{
		PlayerPrefs.SetInt ("FMode", 1);
		RccMainCamera.SetActive (true);
		FreeMode.SetActive (true);
		Loading.SetActive (false);
		
		GambitAdsManager.Instance.ShowInterstitial();
	}
}
