/*
 * Finishes a level when a Player-tagged collider enters this trigger. It awards 120 to the saved P
 * total, freezes the bus, hides the driving HUD, switches to the end camera and pauses audio. A
 * timed chain then logs an analytics event and shows the completion panel after 1 second, hides
 * the bus and end camera after 2 seconds, and requests a banner and hides Level after 2.2 seconds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class LevelComplete : MonoBehaviour
{
    public GameObject Levels;
    public GameObject Music_AudioListener;
    public GameObject RccCamera_AudioListener;
    /// <summary>
    /// NT is shown and NF hidden on completion.
    /// </summary>
    public GameObject NT;
    public GameObject NF;
    public GameObject Level;
    public GameObject LevelCompletePannel;
    public GameObject RccMainCamera;
    public GameObject FrontCamera;
    public GameObject BusFront;
    public GameObject EndCamera;
    
    /// <summary>
    /// Deactivated on completion along with the HUD; scripts on an inactive object get no Update
    /// calls.
    /// </summary>
    public GameObject GameTime;    
    public GameObject Bus;
    public GameObject Gas;
    public GameObject Right;
    public GameObject Left;
    public GameObject HandBrake;
    public GameObject Pause;
    public GameObject Gear;
    public GameObject RPM;
    public GameObject Location;
    public GameObject Horn;
    public GameObject HealthBar;
    public GameObject Camera;
    public GameObject KMH;
    public GameObject Time;
    public GameObject Driver;
    public GameObject Score;
    public GameObject LS;
    public GameObject RS;
    public GameObject D;
    public GameObject R;
    public GameObject Control;
    public GameObject Hand;
    public GameObject FrontHand;
    /// <summary>
    /// Static switch checked on completion: when true, the bus's steeringWheelControl is turned off
    /// before the bus is frozen.
    /// </summary>
    public static bool SW;
    private bool OnlyOnce;
    private bool Ads;
    // Use this for initialization
    void Start()
    {
        OnlyOnce = true;
        Ads = true;

    }
    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            print("enter");
            if (SW) { 
            Bus.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            }
            NT.SetActive(true);
            NF.SetActive(false);
            // Adds 120 to the saved P total, so 300 becomes 420. A missing key reads as 0, which
            // makes the first completion store 120.
            PlayerPrefs.SetInt("P", PlayerPrefs.GetInt("P") + 120);
            // Turning off this object's BoxCollider keeps the trigger from firing again while it
            // stays off, so the reward is added only once.
            GetComponent<BoxCollider>().enabled = false;
            RestartCode.Cam = false;
            GameTime.SetActive(false);
            Bus.GetComponent<RCCCarControllerV2>().enabled = false;
            // The controller is disabled and the Rigidbody made kinematic so the bus stops
            // responding to input and physics; FreeMode.Start reverses both.
            Bus.GetComponent<Rigidbody>().isKinematic = true;

            Gas.SetActive(false);
            Right.SetActive(false);
            Left.SetActive(false);
            HandBrake.SetActive(false);
            // The Image components are disabled as well as their objects, which is why
            // FreeMode.Start re-enables both.
            Gas.GetComponent<Image>().enabled = false;
            Right.GetComponent<Image>().enabled = false;
            Left.GetComponent<Image>().enabled = false;
            HandBrake.GetComponent<Image>().enabled = false;
            Pause.SetActive(false);
            Gear.SetActive(false);
            RPM.SetActive(false);
            Location.SetActive(false);
            Horn.SetActive(false);
            HealthBar.SetActive(false);
            Camera.SetActive(false);
            KMH.SetActive(false);
            Time.SetActive(false);
            Driver.SetActive(false);
            Score.SetActive(false);
            LS.SetActive(false);
            RS.SetActive(false);
            D.SetActive(false);
            R.SetActive(false);
            Control.SetActive(false);
            Hand.SetActive(false);
            FrontHand.SetActive(false);
            // The front views go off and EndCamera comes on, so the end view shows while the panel
            // is pending.
            FrontCamera.SetActive(false);
            BusFront.SetActive(false);
            EndCamera.SetActive(true);
            // Pauses every AudioSource through the global listener flag.
            AudioListener.pause = true;
            // First step of the timed chain; each step schedules the next, so the delays add up to
            // 1, 2 and 2.2 seconds after the trigger.
            Invoke("t1", 1f);
        }
    }
    void t1()
    {

        
        // Reports the saved Level index with the completion event, matching the level_start_V22
        // event sent by LevelPannel.
        Analytics.CustomEvent("level_complete_V22", new Dictionary<string, object>       {
           { "level_index", PlayerPrefs.GetInt("Level") },
        });
        LevelCompletePannel.SetActive(true);
       
        Invoke("t2",1f);
    }
    void t2()
    {
        Bus.SetActive(false);
        EndCamera.SetActive(false);
        Invoke("T1", 0.2f);
    }
    void T1()
    {
        GambitAdsManager.Instance.UnityAdmob();
        GambitAdsManager.Instance.ShowLargeAdmobBanner();
        // Level is hidden only after both ad calls have been made.
        Level.SetActive(false);
    }
}
