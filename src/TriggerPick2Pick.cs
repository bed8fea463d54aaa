/*
 * Runs the second stop's pickup with the same timed steps as TriggerPick. Man is activated 1
 * second after Start, and the pickup prompt is shown while the "Player" collider stays in the
 * trigger. Pick freezes the bus, hides the driving HUD and steps, one second apart, through
 * lowering the bus, opening the doors and starting Man's walk. When TriggerPick2 sets the static
 * pick flag, Update closes the doors, swaps Man for DummyMan and schedules the bus to rise and
 * controls to return. These statics belong to this class alone, so this stop's sequence is
 * triggered independently of TriggerPick's.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerPick2Pick : MonoBehaviour
{
    public GameObject Brake;
    public GameObject Gear_F;
    public GameObject Gear_R;
    public GameObject PickButton;
    public GameObject PickPassenger;
    public GameObject Man;
    public GameObject Needle;
    public GameObject DropTrigger;
    public GameObject DummyMan;
    public GameObject BusDoor1;
    public GameObject BusDoor2;
    public GameObject BusDoor3;
    public GameObject BusDoor4;
    public GameObject BusDoor5;
    public GameObject RccMainCamera;
    public GameObject BusFrontCameraPick;
    public GameObject BusFront;
    public GameObject GameTime;
    public GameObject Bus;
    public GameObject BusDU;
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
    public GameObject TriggerCollider;
    public GameObject TriggerParticle;
    public GameObject Traffic;
    /// <summary>
    /// Checked once in t5 to restore steering wheel control, then cleared.
    /// </summary>
    public static bool SW = false;
    public static bool PickBrake;
    /// <summary>
    /// Consumed in t7, which sets CameraFront.FrontCam and clears it.
    /// </summary>
    public static bool CheckCam = false;


    void Start() 
    {
        // Man is shown 1 second after the scene starts rather than immediately.
        Invoke("M", 1.0f);
    }

    void M()
    {
        Man.SetActive(true);
        
    }
    /// <summary>
    /// OnTriggerStay runs on every physics step the player remains inside, so the prompt keeps
    /// being re-shown for the whole stay.
    /// </summary>
    void OnTriggerStay(Collider col)
    {

        if (col.gameObject.tag == "Player")
        {
            PickButton.SetActive(true);
            
            PickPassenger.SetActive(true);

        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Exiting hides the prompt, ending the chance to call Pick until the player returns.
            PickBrake = false;
            PickButton.SetActive(false);
            PickPassenger.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the driving UI and freezes the bus; t5 is the mirror that must show the same objects
    /// again.
    /// </summary>
    public void Pick()
    {
        Bus.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        Gear_F.SetActive(true);
        Gear_R.SetActive(false);
        Brake.GetComponent<Image>().enabled = false;
        Brake.SetActive(false);

        // Kinematic so physics does not move the bus while it is stopped for boarding.
        Bus.GetComponent<Rigidbody>().isKinematic = true;
        PickButton.SetActive(false);
        RestartCode.Cam = false;
        RccMainCamera.GetComponent<Camera>().enabled = false;
        GameTime.SetActive(false);
        PickPassenger.SetActive(false);


        Gas.SetActive(false);
        Right.SetActive(false);
        Left.SetActive(false);
        HandBrake.SetActive(false);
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
        BusFront.SetActive(false);
        BusFrontCameraPick.SetActive(true);
        // Turns off the stop's collider and particle so the pickup is not offered twice.
        TriggerCollider.GetComponent<BoxCollider>().enabled = false;
      TriggerParticle.SetActive(false);
        Traffic.GetComponent<CurvySpline>().enabled = false;

        // With 1 s between steps, the bus lowers at 1 s, the doors open at 2 s and Man walks from
        // 3 s after Pick.
        Invoke("t1", 1.0f);
    }

    void t1()
    {
        BusDU.GetComponent<Animation>().Play("BusDown");
        Invoke("t2", 1.0f);
    }
    void t2()
    {
        BusDoor1.GetComponent<Animation>().Play("DoorOpen");
        BusDoor2.GetComponent<Animation>().Play("DoorOpen");
        BusDoor3.GetComponent<Animation>().Play("DoorOpen");
        BusDoor4.GetComponent<Animation>().Play("DoorOpen");
        BusDoor5.GetComponent<Animation>().Play("DoorOpen");
        Invoke("t3", 1.0f);
    }
    void t3()
    {

        // Man's Traffic component drives his movement; the walk clip supplies the animation.
        Man.GetComponent<Traffic>().enabled = true;
        Man.GetComponent<Animation>().Play("walk");
        Invoke("t4", 0f);
    }
    /// <summary>
    /// Set by TriggerPick2 when the "Human2" collider reaches it; Update resets it on the frame it
    /// is handled.
    /// </summary>
    public static bool pick;
    void Update()
    {

        if (pick == true)
        {
            print("true");
            BusDoor1.GetComponent<Animation>().Play("DoorClose");
            BusDoor2.GetComponent<Animation>().Play("DoorClose");
            BusDoor3.GetComponent<Animation>().Play("DoorClose");
            BusDoor4.GetComponent<Animation>().Play("DoorClose");
            BusDoor5.GetComponent<Animation>().Play("DoorClose");
            Man.SetActive(false);
            DummyMan.SetActive(true);
            // BusUp starts 1.0 s after this frame, t5 restores controls at 2.0 s, and t7 follows
            // at 2.1 s.
            Invoke("t6", 1.0f);
            Invoke("t7", 2.1f);
            // Resetting here makes the close sequence run once per request instead of every frame.
            pick = false;

        }
    }
    void t7()
    {
       
        if (CheckCam == true)
        {
            CameraFront.FrontCam = true;
            CheckCam = false;
        }
    }
    void t6()
    {

        BusDU.GetComponent<Animation>().Play("BusUp");
        Invoke("t5", 1.0f);
    }
    void t5()
    {
        
        // Here the SW check runs before the controller is enabled below, unlike TriggerPick, which
        // enables it first.
        if (SW == true)
        {
            Bus.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
            Bus.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
            SW = false;
        }

        RestartCode.Cam = true;
        Needle.SetActive(false);
        GameTime.SetActive(true);
        Traffic.GetComponent<CurvySpline>().enabled = true;

       Bus.GetComponent<RCCCarControllerV2>().enabled = true;
        // Returns the bus to physics so it can be driven again.
        Bus.GetComponent<Rigidbody>().isKinematic = false;

        Gas.SetActive(true);
        Right.SetActive(true);
        Left.SetActive(true);
        HandBrake.SetActive(true);
        Gas.GetComponent<Image>().enabled = true;
        Right.GetComponent<Image>().enabled = true;
        Left.GetComponent<Image>().enabled = true;
        HandBrake.GetComponent<Image>().enabled = true;

        Pause.SetActive(true);

        Gear.SetActive(true);

        RPM.SetActive(true);
        Location.SetActive(true);
        Horn.SetActive(true);
        HealthBar.SetActive(true);
        Camera.SetActive(true);
        KMH.SetActive(true);
        Time.SetActive(true);
        Driver.SetActive(true);
        Score.SetActive(true);
        LS.SetActive(true);
        RS.SetActive(true);
        D.SetActive(true);
        R.SetActive(true);
        Control.SetActive(true);
        RccMainCamera.GetComponent<Camera>().enabled = true;
        BusFrontCameraPick.SetActive(false);
        // The drop-off trigger appears only after the passenger has boarded and the bus has risen.
        DropTrigger.SetActive(true);
        ControlChange.Control_Change = true;
    }
}
