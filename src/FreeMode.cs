/*
 * Sets the scene up once for free driving. It shows the pause button, wakes the bus and places it
 * at a fixed spawn point facing 90 degrees of yaw, then switches on the driving buttons, gear,
 * camera, control and location widgets and the main camera. Update is empty, so none of this runs
 * again after Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeMode : MonoBehaviour
{

    public GameObject Gas;
    public GameObject Right;
    public GameObject Left;
    public GameObject HandBrake;

    public GameObject PauseFreeMode;
    public GameObject PauseFreeModePannel;

    public GameObject Camera;
    public GameObject Control;
    public GameObject D;
    public GameObject R;
    public GameObject Location;
    public Transform Bus;
    public GameObject RccMainCamera;

    // Use this for initialization
    void Start()
    {
        PauseFreeMode.SetActive(true);

        // Undoes the frozen state that GameOverCollider and LevelComplete apply (controller off,
        // Rigidbody kinematic), so the bus can be driven and simulated again.
        Bus.GetComponent<RCCCarControllerV2>().enabled = true;
        Bus.GetComponent<Rigidbody>().isKinematic = false;

        // Position and rotation are set after physics is re-enabled, so the bus starts from this
        // spot whatever state it was in.
        Bus.transform.position = new Vector3(1947.9f, 2697.03f, -1353f);
        Bus.localEulerAngles = new Vector3(0f, 90f, 0f);

        Gas.SetActive(true);
        Right.SetActive(true);
        Left.SetActive(true);
        HandBrake.SetActive(true);
        // Both the objects and their Image components are turned on, because LevelComplete
        // disables both.
        Gas.GetComponent<Image>().enabled = true;
        Right.GetComponent<Image>().enabled = true;
        Left.GetComponent<Image>().enabled = true;
        HandBrake.GetComponent<Image>().enabled = true;
        D.SetActive(true);
        R.SetActive(true);
        Camera.SetActive(true);
        Control.SetActive(true);
        Location.SetActive(true);

        RccMainCamera.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {

    }
}
