/*
 * Rotates promotional advert pairs for three other apps on Android, showing one pair at a time.
 * Start shows the first pair unless its package is installed and schedules T1. T1, T2 and T3 then
 * schedule each other through Invoke in an endless loop; each shows its own pair for five seconds,
 * hides everything while offline, or passes straight on when its package is installed. Update
 * makes one prioritised choice on the first frame. The three public methods open the store pages
 * of the same packages.
 */
using UnityEngine;


public class ADSBanner : MonoBehaviour
{

    /// <summary>
    /// Each advert is a pair, such as ADS1 with ADS1_B, and every branch switches both members of a
    /// pair together.
    /// </summary>
    public GameObject ADS1;  //CarDesign
    public GameObject ADS1_B;  //CarDesign
    public GameObject ADS2;   
    public GameObject ADS2_B;    
    public GameObject ADS3;
    public GameObject ADS3_B;

    /// <summary>
    /// True until Update has made its one-time selection; every branch of that selection clears it.
    /// </summary>
    bool CheckAds;
    void Start()
    {
        CheckAds = true;

        // Only the first pair is set here; if its package is installed, the objects keep whatever
        // state the scene gave them.
        if (!CheckAppInstallation("com.talmetro.car.design.mechanic.shop.apps"))
        {
            // Raised whenever an advert pair is shown; this class never sets it back to false.
            StreamVideo.Check = true;

            ADS1.SetActive(true);
            ADS1_B.SetActive(true);
            ADS2.SetActive(false);
            ADS2_B.SetActive(false);
            ADS3.SetActive(false);
            ADS3_B.SetActive(false);
        }
      
        // Starts the rotation, and nothing in this class cancels it.
        Invoke(nameof(T1), 5f);
    }
    /// <summary>
    /// Reads a package as installed when Android's PackageManager returns a launch intent for it.
    /// An exception from that lookup counts as not installed, so the caller shows that advert.
    /// </summary>
    public bool CheckAppInstallation(string bundleId)
    {
        bool installed = false;

        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = ca.Call<AndroidJavaObject>("getPackageManager");

        AndroidJavaObject launchIntent = null;
        try
        {
            launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleId);
            //if it doesn't find the app, the function will return null instead of an exception.
            if (launchIntent == null)
                installed = false;
            else
                installed = true;
        }
        catch (System.Exception e)
        {
            installed = false;
        }

        return installed;
    }

    /// <summary>
    /// Second step: offline hides all pairs and tries again via T2 after five seconds. Otherwise it
    /// shows pair 2 for five seconds when its package is missing, or moves on to T2 with no wait
    /// when it is installed.
    /// </summary>
    void T1()
    {
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            ADS1.SetActive(false);
            ADS1_B.SetActive(false);
            ADS2.SetActive(false);
            ADS2_B.SetActive(false);
            ADS3.SetActive(false);
            ADS3_B.SetActive(false);
            Invoke(nameof(T2), 5f);
        }
        else if (!CheckAppInstallation("com.talmetro.racing.ferocity.apps"))
        {
            StreamVideo.Check = true;

            ADS1.SetActive(false);
            ADS1_B.SetActive(false);
            ADS2.SetActive(true);
            ADS2_B.SetActive(true);
            ADS3.SetActive(false);
            ADS3_B.SetActive(false);
            Invoke(nameof(T2), 5f);
        }
        else
            Invoke(nameof(T2), 0f);
    }
    /// <summary>
    /// Same pattern as T1 for the third pair, handing over to T3.
    /// </summary>
    void T2()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ADS1.SetActive(false);
            ADS1_B.SetActive(false);
            ADS2.SetActive(false);
            ADS2_B.SetActive(false);
            ADS3.SetActive(false);
            ADS3_B.SetActive(false);
            Invoke(nameof(T3), 5f);
        }
        else  if (!CheckAppInstallation("com.lf.Cargo.Trailer.Transporter.free.apps"))
        {
            StreamVideo.Check = true;

            ADS1.SetActive(false);
            ADS1_B.SetActive(false);
            ADS2.SetActive(false);
            ADS2_B.SetActive(false);
            ADS3.SetActive(true);
            ADS3_B.SetActive(true);
            Invoke(nameof(T3), 5f);
        }
        else
            Invoke(nameof(T3), 0f);
    }
    /// <summary>
    /// Same pattern for the first pair, handing back to T1, so the cycle runs pair 1, 2, 3, 1 and
    /// so on.
    /// </summary>
    void T3()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ADS1.SetActive(false);
            ADS1_B.SetActive(false);
            ADS2.SetActive(false);
            ADS2_B.SetActive(false);
            ADS3.SetActive(false);
            ADS3_B.SetActive(false);
            Invoke(nameof(T1), 5f);
        }
        else if (!CheckAppInstallation("com.talmetro.car.design.mechanic.shop.apps"))
        {
            StreamVideo.Check = true;

            ADS1.SetActive(true);
            ADS1_B.SetActive(true);
            ADS2.SetActive(false);
            ADS2_B.SetActive(false);
            ADS3.SetActive(false);
            ADS3_B.SetActive(false);
            Invoke(nameof(T1), 5);
        }else
            Invoke(nameof(T1), 0f);
    }


    /// <summary>
    /// Its body runs only on the first frame and overrides Start's choice by showing the first pair
    /// whose package is missing, checked in order 1, 2, 3. Example: with only the first package
    /// installed, pair 2 is shown. When offline or when all three are installed, every pair is
    /// hidden. It leaves StreamVideo.Check untouched.
    /// </summary>
    void Update()
    {
        if (CheckAds)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                ADS1.SetActive(false);
                ADS1_B.SetActive(false);
                ADS2.SetActive(false);
                ADS2_B.SetActive(false);
                ADS3.SetActive(false);
                ADS3_B.SetActive(false);
                CheckAds = false;
            }
            else if (!CheckAppInstallation("com.talmetro.car.design.mechanic.shop.apps"))
            {
                ADS1.SetActive(true);
                ADS1_B.SetActive(true);
                ADS2.SetActive(false);
                ADS2_B.SetActive(false);
                ADS3.SetActive(false);
                ADS3_B.SetActive(false);
                CheckAds = false;
            }
           else if (!CheckAppInstallation("com.talmetro.racing.ferocity.apps"))
            {
                ADS1.SetActive(false);
                ADS1_B.SetActive(false);
                ADS2.SetActive(true);
                ADS2_B.SetActive(true);
                ADS3.SetActive(false);
                ADS3_B.SetActive(false);
                CheckAds = false;
            }
            else if (!CheckAppInstallation("com.lf.Cargo.Trailer.Transporter.free.apps"))            
            {
                ADS1.SetActive(false);
                ADS1_B.SetActive(false);
                ADS2.SetActive(false);
                ADS2_B.SetActive(false);
                ADS3.SetActive(true);
                ADS3_B.SetActive(true);
                CheckAds = false;
            }
            else
            {
                ADS1.SetActive(false);
                ADS1_B.SetActive(false);
                ADS2.SetActive(false);
                ADS2_B.SetActive(false);
                ADS3.SetActive(false);
                ADS3_B.SetActive(false);
                CheckAds = false;
            }
        }
    }

    /// <summary>
    /// Button handlers; each opens the store page of the package its matching advert pair checks.
    /// </summary>
    public void CarWash()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.talmetro.car.design.mechanic.shop.apps");
    }
    public void RacingFerocity()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.talmetro.racing.ferocity.apps");
    }
    public void CarParking()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.lf.Cargo.Trailer.Transporter.free.apps&referrer=utm_source=ralsarel");
    }
}
