/*
 * Drives the garage screen: a five-slot bus carousel plus the driver-name, free-cash and
 * no-internet panels, each opened from and closed back to the Buses panel. Every arrow handler
 * plays the click sound and then rewrites the carousel for the target slot. The S objects, LOK
 * locks and Car models are set explicitly for all slots, but the R, P and L objects are switched
 * only by turning off the outgoing slot's one and turning on the incoming slot's one. Right moves
 * from slot n to n+1, wrapping 5 to 1, and Left from n to n-1, wrapping 1 to 5; the method number
 * is the slot being left.
 */
using UnityEngine;
public class GarageCode : MonoBehaviour
{
    public AudioClip Click;
    /// <summary>
    /// Shown by FreeCash in place of Cash when the device reports no network; InternetClose hides
    /// it.
    /// </summary>
    public GameObject InternetAvaliability;
    /// <summary>
    /// The bus selection panel. Driver and FreeCash hide it, and Close or InternetClose bring it
    /// back.
    /// </summary>
    public GameObject Buses;
    public GameObject DriverName;

    /// <summary>
    /// One S object per slot; every arrow handler leaves exactly one of the five active.
    /// </summary>
    public GameObject S1;
    public GameObject S2;
    public GameObject S3;
    public GameObject S4;
    public GameObject S5;

    /// <summary>
    /// Offer panel that FreeCash opens when a network is reachable and Close hides again.
    /// </summary>
    public GameObject Cash;

    /// <summary>
    /// The R objects, and the P and L groups below, hold one object per slot. Only the current
    /// slot's object in each group should be on, because each handler turns off just the single one
    /// belonging to the slot it leaves.
    /// </summary>
    public GameObject R1;
    public GameObject R2;
    public GameObject R3;
    public GameObject R4;
    public GameObject R5;

    /// <summary>
    /// Lock markers for slots 2 to 5. Slot 1 has none, so showing slot 1 turns all four off.
    /// </summary>
    public GameObject LOK2;
    public GameObject LOK3;
    public GameObject LOK4;
    public GameObject LOK5;

    public GameObject P1;
    public GameObject P2;
    public GameObject P3;
    public GameObject P4;
    public GameObject P5;

    public GameObject L1;
    public GameObject L2;
    public GameObject L3;
    public GameObject L4;
    public GameObject L5;
    //bus
    public GameObject Car1;
    /// <summary>
    /// Car2 to Car5, with Car1 before them, are the five bus models; each arrow handler shows
    /// exactly one.
    /// </summary>
    public GameObject Car2;
    public GameObject Car3;
    public GameObject Car4;
    public GameObject Car5;

    void Start()
    {
        // Time.timeScale carries over between scenes, so this puts the game back at normal speed
        // on entering the garage.
        Time.timeScale = 1f;
        if (PlayerPrefs.GetInt("ADS") != 1)
        {

        }
    }
    void Update()
    {
    }
    /// <summary>
    /// Swaps the bus panel for the driver-name panel.
    /// </summary>
    public void Driver()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Buses.SetActive(false);
        DriverName.SetActive(true);
    }
    /// <summary>
    /// Writes the preferences the menu check scripts read to choose their panel: Main is set to 1,
    /// and Restart1, Garage and FMode to 0.
    /// </summary>
    public void Back()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        PlayerPrefs.SetInt("Main", 1);
        PlayerPrefs.SetInt("Restart1", 0);
        PlayerPrefs.SetInt("Garage", 0);
        PlayerPrefs.SetInt("FMode", 0);
        // Main_Check is raised while the garage, mode and free-mode flags are cleared. GarageCheck
        // and FreeModeCheck therefore won't re-read their now-zeroed preferences until their Start
        // runs again.
        MainMenuCheck.Main_Check = true;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;
    }
    public void FreeCash()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        // NotReachable only means no network route is available and does not test that a server
        // answers; any other value counts as online.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            InternetAvaliability.SetActive(true);
            Buses.SetActive(false);

        }
        else
        {
            Buses.SetActive(false);
            Cash.SetActive(true);
        }

    }
    /// <summary>
    /// Closes the no-internet notice, without the click sound the other handlers play.
    /// </summary>
    public void InternetClose()
    {
        Buses.SetActive(true);
        InternetAvaliability.SetActive(false);
    }
    public void Close()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Buses.SetActive(true);
        Cash.SetActive(false);
    }


    /// <summary>
    /// Slot 1 to slot 2. The R, P and L switches assume slot 1's objects were the ones on; any
    /// other R, P or L left active stays on.
    /// </summary>
    public void Right1()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);

        S1.SetActive(false);
        S2.SetActive(true);
        S3.SetActive(false);
        S4.SetActive(false);
        S5.SetActive(false);
        LOK2.SetActive(true);
        LOK3.SetActive(false);
        LOK4.SetActive(false);
        LOK5.SetActive(false);

        R1.SetActive(false);
        R2.SetActive(true);


        P1.SetActive(false);
        P2.SetActive(true);


        L1.SetActive(false);
        L2.SetActive(true);
        //bus
        Car1.SetActive(false);
        Car2.SetActive(true);
        Car3.SetActive(false);
        Car4.SetActive(false);
        Car5.SetActive(false);

    }
    /// <summary>
    /// Slot 2 to slot 3; LOK3 becomes the only lock shown.
    /// </summary>
    public void Right2()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        S1.SetActive(false);
        S2.SetActive(false);
        S3.SetActive(true);
        S4.SetActive(false);
        S5.SetActive(false);
        LOK3.SetActive(true);
        LOK2.SetActive(false);
        LOK4.SetActive(false);
        LOK5.SetActive(false);

        P2.SetActive(false);
        P3.SetActive(true);
        R2.SetActive(false);
        R3.SetActive(true);
        L2.SetActive(false);
        L3.SetActive(true);
        //bus
        Car1.SetActive(false);
        Car2.SetActive(false);
        Car3.SetActive(true);
        Car4.SetActive(false);
        Car5.SetActive(false);
    }
    /// <summary>
    /// Slot 3 to slot 4; LOK4 becomes the only lock shown.
    /// </summary>
    public void Right3()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        S1.SetActive(false);
        S2.SetActive(false);
        S3.SetActive(false);
        S4.SetActive(true);
        S5.SetActive(false);
        LOK4.SetActive(true);
        LOK3.SetActive(false);
        LOK2.SetActive(false);
        LOK5.SetActive(false);

        P3.SetActive(false);
        P4.SetActive(true);
        R3.SetActive(false);
        R4.SetActive(true);

        L3.SetActive(false);
        L4.SetActive(true);
        //bus
        Car1.SetActive(false);
        Car2.SetActive(false);
        Car3.SetActive(false);
        Car4.SetActive(true);
        Car5.SetActive(false);
    }
    /// <summary>
    /// Slot 4 to slot 5, the last slot; Right5 handles the next step.
    /// </summary>
    public void Right4()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LOK5.SetActive(true);
        LOK3.SetActive(false);
        LOK4.SetActive(false);
        LOK2.SetActive(false);
        S1.SetActive(false);
        S2.SetActive(false);
        S3.SetActive(false);
        S4.SetActive(false);
        S5.SetActive(true);
        
        P4.SetActive(false);
        P5.SetActive(true);
        R4.SetActive(false);
        R5.SetActive(true);

        L4.SetActive(false);
        L5.SetActive(true);

        //bus
        Car1.SetActive(false);
        Car2.SetActive(false);
        Car3.SetActive(false);
        Car4.SetActive(false);
        Car5.SetActive(true);
    }
    /// <summary>
    /// Wraps from slot 5 back to slot 1, which has no lock, so all LOK objects go off.
    /// </summary>
    public void Right5()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        S1.SetActive(true);
        S2.SetActive(false);
        S3.SetActive(false);
        S4.SetActive(false);
        S5.SetActive(false);
        LOK2.SetActive(false);
        LOK3.SetActive(false);
        LOK4.SetActive(false);
        LOK5.SetActive(false);

        P5.SetActive(false);
        P1.SetActive(true);
        R5.SetActive(false);
        R1.SetActive(true);

        L5.SetActive(false);
        L1.SetActive(true);
        //bus
        Car1.SetActive(true);
        Car2.SetActive(false);
        Car3.SetActive(false);
        Car4.SetActive(false);
        Car5.SetActive(false);
    }

    /// <summary>
    /// Wraps from slot 1 to slot 5, the reverse of Right5; LOK5 comes on.
    /// </summary>
    public void Left1()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        S1.SetActive(false);
        S2.SetActive(false);
        S3.SetActive(false);
        S4.SetActive(false);
        S5.SetActive(true);
        LOK5.SetActive(true);
        LOK3.SetActive(false);
        LOK4.SetActive(false);
        LOK2.SetActive(false);
        R1.SetActive(false);
        R5.SetActive(true);

        L1.SetActive(false);
        L5.SetActive(true);

        P1.SetActive(false);
        P5.SetActive(true);
        //bus
        Car1.SetActive(false);
        Car2.SetActive(false);
        Car3.SetActive(false);
        Car4.SetActive(false);
        Car5.SetActive(true);
    }
    /// <summary>
    /// Slot 2 back to slot 1, so all locks go off, as in Right5.
    /// </summary>
    public void Left2()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LOK2.SetActive(false);
        LOK3.SetActive(false);
        LOK4.SetActive(false);
        LOK5.SetActive(false);
        S1.SetActive(true);
        S2.SetActive(false);
        S3.SetActive(false);
        S4.SetActive(false);
        S5.SetActive(false);
        R2.SetActive(false);
        R1.SetActive(true);
        L2.SetActive(false);
        L1.SetActive(true);

        P2.SetActive(false);
        P1.SetActive(true);
        //bus
        Car1.SetActive(true);
        Car2.SetActive(false);
        Car3.SetActive(false);
        Car4.SetActive(false);
        Car5.SetActive(false);
    }
    /// <summary>
    /// Slot 3 back to slot 2; LOK2 is shown.
    /// </summary>
    public void Left3()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LOK2.SetActive(true);
        LOK3.SetActive(false);
        LOK4.SetActive(false);
        LOK5.SetActive(false);
        S1.SetActive(false);
        S2.SetActive(true);
        S3.SetActive(false);
        S4.SetActive(false);
        S5.SetActive(false);

        R3.SetActive(false);
        R2.SetActive(true);
        L3.SetActive(false);
        L2.SetActive(true);

        P3.SetActive(false);
        P2.SetActive(true);
        //bus
        Car1.SetActive(false);
        Car2.SetActive(true);
        Car3.SetActive(false);
        Car4.SetActive(false);
        Car5.SetActive(false);
    }
    /// <summary>
    /// Slot 4 back to slot 3; LOK3 is shown.
    /// </summary>
    public void Left4()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LOK3.SetActive(true);
        LOK2.SetActive(false);
        LOK4.SetActive(false);
        LOK5.SetActive(false);
        S1.SetActive(false);
        S2.SetActive(false);
        S3.SetActive(true);
        S4.SetActive(false);
        S5.SetActive(false);

        R4.SetActive(false);
        R3.SetActive(true);

        L4.SetActive(false);
        L3.SetActive(true);

        P4.SetActive(false);
        P3.SetActive(true);
        //bus
        Car1.SetActive(false);
        Car2.SetActive(false);
        Car3.SetActive(true);
        Car4.SetActive(false);
        Car5.SetActive(false);
    }
    /// <summary>
    /// Slot 5 back to slot 4; LOK4 is shown.
    /// </summary>
    public void Left5()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LOK4.SetActive(true);
        LOK3.SetActive(false);
        LOK2.SetActive(false);
        LOK5.SetActive(false);
        S1.SetActive(false);
        S2.SetActive(false);
        S3.SetActive(false);
        S4.SetActive(true);
        S5.SetActive(false);

        R5.SetActive(false);
        R4.SetActive(true);
        L5.SetActive(false);
        L4.SetActive(true);

        P5.SetActive(false);
        P4.SetActive(true);

        //bus
        Car1.SetActive(false);
        Car2.SetActive(false);
        Car3.SetActive(false);
        Car4.SetActive(true);
        Car5.SetActive(false);
    }
}
