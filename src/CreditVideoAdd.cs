/*
 * Shows a Unity rewarded video from a button, then locks that button for 10 seconds.
 * FiveStarButton adds 50 to the "P" value, plays a click, logs an analytics event and calls
 * ShowAD. ShowAD clears Ad_Check and shows the ad. A finished ad saves the local time under "HE".
 * Every frame, TimeCheck turns that time into a countdown, or into a "Free" state that opens the
 * button again.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System;
using UnityEngine.Analytics;

public class CreditVideoAdd : MonoBehaviour
{
    public string unityID;
    public AudioClip Click;
    public GameObject spin;
    public GameObject AdNotAvaliable;
    public GameObject Timer;
    public Text RTime;
    bool Ad_Check, Check;

    void Start()
    {
        Ad_Check = true;
        // Initialization runs once, with the unityID set on the component.
        Advertisement.Initialize(unityID);
    }

    public void FiveStarButton()
    {
        if (Ad_Check)
        {
            // The 50 is added when the button is pressed, before the ad plays, so the player keeps
            // it even if the ad is skipped or fails.
            PlayerPrefs.SetInt("P", PlayerPrefs.GetInt("P") + 50);
            AudioSource.PlayClipAtPoint(Click, this.transform.position);
            Analytics.CustomEvent("Unity_Video_Ad", new Dictionary<string, object>());
            ShowAD();
        }
    }

    public void ShowAD(string zone = "rewardedVideo")
    {
        // This is the same guard as in FiveStarButton, so direct calls to ShowAD also respect the
        // lock.
        if (Ad_Check)
        {
            // This is cleared before Show so further presses do nothing while the ad runs; a
            // skipped or failed result, or TimeCheck, sets it back.
            Ad_Check = false;

            ShowOptions options = new ShowOptions();
            options.resultCallback = AdCallbackhanler;
            Advertisement.Show(zone, options);
        }
    }

    /// <summary>
    /// A finished ad leaves Ad_Check false. The new "HE" time makes TimeCheck keep it false for 10
    /// s and then set it true.
    /// </summary>
    private void AdCallbackhanler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Check = true;
                DateTime n = DateTime.Now;
                string an = Convert.ToString(n);
                PlayerPrefs.SetString("HE", an);
                Timer.SetActive(true);
                AdNotAvaliable.SetActive(false);
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                Ad_Check = true;
                break;
            case ShowResult.Failed:
                Debug.Log("Ad failed");
                Ad_Check = true;
                AdNotAvaliable.SetActive(true);
                break;
        }
    }

    void Update()
    {
        TimeCheck();
    }

    public void TimeCheck()
    {
        if (PlayerPrefs.HasKey("HE"))
        {
            string Getsavedtime = PlayerPrefs.GetString("HE");
            DateTime OldDate = Convert.ToDateTime(Getsavedtime);

            DateTime CheckTime = DateTime.Now;
            TimeSpan difference = CheckTime.Subtract(OldDate);

            // Minutes is only the minutes part of the span, not its total. A span of 10 s or more
            // reaches the same state through either this branch or the else branch.
            if (difference.Minutes > 1)
            {
                Ad_Check = true;
                spin.SetActive(true);
                PlayerPrefs.DeleteKey("Check");
                RTime.text = "Free";
                AdNotAvaliable.SetActive(false);
            }

            else if (difference.TotalSeconds < 10)
            {
                // The button stays locked while under 10 s have passed. Four seconds after the
                // finish, the label reads "0:6".
                spin.SetActive(false);
                Ad_Check = false;
                Timer.SetActive(true);
                RTime.text = (difference.Minutes * -1).ToString() + ":" + (10 - difference.Seconds).ToString();
            }

            else
            {
                Ad_Check = true;
                spin.SetActive(true);
                PlayerPrefs.DeleteKey("Check");
                RTime.text = "Free";
                AdNotAvaliable.SetActive(false);
            }
        }
    }
}
