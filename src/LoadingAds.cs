/*
 * After 1.5 seconds of scaled time, activates the camera and calls ShowInterstitial on the
 * GambitAdsManager instance.
 */
using UnityEngine;

public class LoadingAds : MonoBehaviour
{
	public GameObject RccMainCamera;
	bool Ads;

	
	void Start ()
	{
		Ads = true;
		Invoke ("t1", 1.5f);
	}

	void t1 ()
	{
		RccMainCamera.SetActive (true);
		
		GambitAdsManager.Instance.ShowInterstitial();
	}
}
