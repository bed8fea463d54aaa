/*
 * Keeps the bus controller's steering mode in line with the player's saved choice. The three Set
 * methods store a one-hot choice in PlayerPrefs and raise the static Control_Change flag. The next
 * Update reads those flags, activates the matching button set in CB, sets the steering flags on
 * the Bus's RCCCarControllerV2, and then clears Control_Change.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlChange : MonoBehaviour
{
    /// <summary>
    /// Needs at least three entries: index 0 goes with neither steering mode, 1 with steering-wheel
    /// control and 2 with accelerometer steering.
    /// </summary>
    public GameObject[] CB;
    public GameObject Bus;
    public static bool Control_Change;
    void Start()
    {
        Control_Change = true;

        // Controls stays 0 until a Set method has run once, so a first launch gets CB[0] with both
        // steering modes off. Update then finds no flag at 1 and changes nothing.
        if (PlayerPrefs.GetInt("Controls") != 1)
        {
            CB[0].SetActive(true);
            CB[1].SetActive(false);
            CB[2].SetActive(false);

            Bus.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            Bus.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;

        }




    }
    public void YoutubeLink()
    {
        Application.OpenURL("https://www.youtube.com/channel/UCyHFJWziE9_nlFvKfKipMpQ");
    }
    /// <summary>
    /// Each Set method also sets Time.timeScale back to 1, undoing any pause.
    /// </summary>
    public void SetSteering()
    {
        Control_Change = true;


        PlayerPrefs.SetInt("Controls", 1);
        PlayerPrefs.SetInt("Control1", 1);
        PlayerPrefs.SetInt("Control2", 0);
        PlayerPrefs.SetInt("Control3", 0);
        Time.timeScale = 1;

    }
    public void SetTilt()
    {
        Control_Change = true;

        PlayerPrefs.SetInt("Controls", 1);
        PlayerPrefs.SetInt("Control1", 0);
        PlayerPrefs.SetInt("Control2", 1);
        PlayerPrefs.SetInt("Control3", 0);
        Time.timeScale = 1;
    }
    public void SetAcceleorometer()
    {
        Control_Change = true;

        PlayerPrefs.SetInt("Controls", 1);
        PlayerPrefs.SetInt("Control1", 0);
        PlayerPrefs.SetInt("Control2", 0);
        PlayerPrefs.SetInt("Control3", 1);
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // The checks run in order 1, 2, 3, so the last matching block would win if several flags
        // were 1. The Set methods write exactly one.
        if (Control_Change)
        {
            if (PlayerPrefs.GetInt("Control1") == 1)
            {
                CB[0].SetActive(false);
                CB[2].SetActive(false);
                CB[1].SetActive(true);
                Bus.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
                Bus.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
                Time.timeScale = 1;
                Control_Change = false;
            }
            if (PlayerPrefs.GetInt("Control2") == 1)
            {

                Bus.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
               
                Bus.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
                CB[1].SetActive(false);
                CB[2].SetActive(true);
                CB[0].SetActive(false);
                Time.timeScale = 1;
                Control_Change = false;

            }
            if (PlayerPrefs.GetInt("Control3") == 1)
            {
                CB[0].SetActive(true);
                CB[1].SetActive(false);
                CB[2].SetActive(false);
                Bus.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
                Bus.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
                Time.timeScale = 1;
                Control_Change = false;

            }
        }



    }
}
