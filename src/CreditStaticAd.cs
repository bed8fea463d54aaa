/*
 * Starts a 10-second countdown each time the button shows an interstitial ad. StaticAd_Button
 * saves the local time as text under "HE1". Every frame, TimeCheck reads that time back and either
 * shows the countdown with spin hidden or shows "Free" with spin visible and the static Ad_Check
 * set true.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.Advertisements;
using System;
using UnityEngine.Monetization;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.SocialPlatforms;

public class CreditStaticAd : MonoBehaviour
{
	public AudioClip Click;
	public GameObject spin;
	public GameObject AdNotAvaliable;
	public GameObject Timer;
	public Text RTime;
	public static bool Ad_Check;
	bool Ads_Active;

	void Start()
	{
		Ad_Check = true;
	}

	public void StaticAd_Button()
	{
		DateTime n = DateTime.Now;
		string an = Convert.ToString(n);
		PlayerPrefs.SetString("HE1", an);

		Timer.SetActive(true);
		GambitAdsManager.Instance.ShowInterstitial2();
	}


	void Update()
	{
		TimeCheck();
	}

	public void TimeCheck()
	{
		// Until the first press saves a time, the label and spin are left as they are.
		if (PlayerPrefs.HasKey("HE1"))
		{
			string Getsavedtime = PlayerPrefs.GetString("HE1");
			// The time is written and parsed in the current culture's date format, so both must
			// use the same format.
			DateTime OldDate = Convert.ToDateTime(Getsavedtime);

			DateTime CheckTime = DateTime.Now;
			TimeSpan difference = CheckTime.Subtract(OldDate);

			// Three seconds after the press the label reads "0:7", and once 10 s have passed it
			// reads "Free".
			if (difference.Minutes > 1)
			{
				spin.SetActive(true);
				RTime.text = "Free";
				Ad_Check = true;
			}

			else if (difference.TotalSeconds < 10)
			{
				spin.SetActive(false);
				Timer.SetActive(true);
				// For any forward span under 10 s, Minutes is 0 here, so the label always starts
				// with "0:".
				RTime.text = (difference.Minutes * -1).ToString() + ":" + (10 - difference.Seconds).ToString();
			}

			else
			{
				spin.SetActive(true);
				Ad_Check = true;
				RTime.text = "Free";
			}
		}
	}

}
