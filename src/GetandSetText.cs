/*
 * Stores and shows the driver's name. Start displays the saved ShowName preference. Enter plays a
 * click, hides the name panel, raises DriverPannel.check, sets D1 to 1, saves the input text under
 * ShowName and refreshes the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetandSetText : MonoBehaviour {

    public AudioClip Click;
    public GameObject DriverNamePannel;
    public InputField DriverName;
    public Text ShowName;
    // Use this for initialization
    void Start()
    {
        ShowName.text = PlayerPrefs.GetString("ShowName");



    }

    public void Enter()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        DriverNamePannel.SetActive(false);
        DriverPannel.check = true;
        PlayerPrefs.SetInt("D1", 1);
        PlayerPrefs.SetString("ShowName", DriverName.text);
        ShowName.text = PlayerPrefs.GetString("ShowName");
    }

    void Update()
    {


    }
}
