/*
 * Moves play on from a finished level to the next one and then reloads the gameplay scene. Each
 * public N method runs the same steps: it hides the large banner, clears four static mode flags on
 * other classes, hands audio to the vehicle camera, enables RestartCode on the Levels object, and
 * switches which level object is active. It then stores the next level number under the
 * PlayerPrefs key "Level", shows the Loading panel and schedules Check1, which loads the
 * "Environment" scene 0.1 s later. Method Nk stores k+1, and N20 wraps around to 1. Static fields
 * and PlayerPrefs carry state across that load, but the object activations made here last only as
 * long as those objects do.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Every field is a scene reference assigned in the Inspector, and every method assumes all of them
/// are set. A missing one throws partway through a method, after the earlier steps have already run
/// but before the scene load is scheduled, which leaves the scene half switched.
/// </summary>
public class NextCode : MonoBehaviour
{
    /// <summary>
    /// Music_AudioListener and RccCamera_AudioListener must each carry an AudioListener component,
    /// and Levels must carry RestartCode. Otherwise GetComponent finds nothing and the next member
    /// access on its result throws. Loading is the panel shown just before the delayed scene load.
    /// </summary>
    public GameObject Loading, Levels, Music_AudioListener, RccCamera_AudioListener, Bus, LevelCompletePannel, BusCamera, RccMainCamera;
    /// <summary>
    /// There is one object per level. A call toggles only the current level and the next one, so
    /// any other level that was left active stays active. Lev1 is touched only by N1, which turns
    /// it off, and N20, which turns it back on.
    /// </summary>
    public GameObject Lev1, Lev2, Lev3, Lev4, Lev5, Lev6, Lev7, Lev8, Lev9, Lev10, Lev11, Lev12, Lev13, Lev14, Lev15, Lev16, Lev17, Lev18, Lev19, Lev20;
    /// <summary>
    /// Every N method turns both of these off, except N1 and N10, which leave them as they are.
    /// </summary>
    public GameObject MapCamera, BackCamera;

    /// <summary>
    /// Because the field is static, all instances share one value and it persists across scene
    /// loads. In this class only t1 reads it.
    /// </summary>
    public static bool Check;

    /// <summary>
    /// Runs only when called by name through Invoke, 0.2 s after N2 to N20 except N10. Renaming it
    /// breaks those string calls without any compile error.
    /// </summary>
    private void t1()
    {

        if (Check)
        {

        }
    }

    /// <summary>
    /// Goes from level 1 to level 2: Lev1 off, Lev2 on, and "Level" = 2. Unlike most later methods,
    /// it leaves MapCamera and BackCamera untouched and schedules no t1.
    /// </summary>
    public void N1()
    {
        // GambitAdsManager.Instance must be set before this runs. If it is null, this call throws
        // and nothing below it runs, so no level switch and no scene load happen.
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        // These four flags are static members of other classes, so the false values outlive the
        // scene load scheduled at the end of this method. Code that reads them after the reload
        // sees them cleared.
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        // Also static, so the true value survives the reload and RestartCode can read it
        // afterwards.
        RestartCode.Cam = true;
        // Disabling the music listener before enabling the camera's listener keeps a single
        // AudioListener running, which is what Unity expects in a scene. The listener enabled on
        // the next line only starts hearing once its GameObject is active, which the
        // SetActive(true) a few lines down ensures.
        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        // Enabling the component lets its Unity callbacks run while the object is active. Levels
        // must already hold a RestartCode, because GetComponent adds nothing.
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        // Switches the view from the bus camera to the main vehicle camera.
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);

        Lev1.SetActive(false);
        Lev2.SetActive(true);
        // PlayerPrefs keeps this number across the scene load in Check1. The activation just above
        // applies only to objects in the current scene.
        PlayerPrefs.SetInt("Level", 2);
        LevelCompletePannel.SetActive(false);
        // LevelCompletePannel is hidden first and the Loading panel shown second, so the player
        // sees Loading until the scene is replaced.
        Loading.SetActive(true);
        // Invoke counts scaled time, so the load waits 0.1 s and the Loading panel gets a chance
        // to be drawn first. If Time.timeScale is 0, the call never fires and the scene does not
        // change. The string must match Check1's name exactly.
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 2 to level 3 and stores 3. From here on the steps match N1, plus switching
    /// off MapCamera and BackCamera and scheduling t1.
    /// </summary>
    public void N2()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        RestartCode.Cam = true;
        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        // t1 is due at 0.2 s, which is later than the 0.1 s load scheduled below, so Check1 fires
        // first.
        Invoke("t1", 0.2f);
        Lev2.SetActive(false);
        Lev3.SetActive(true);
        PlayerPrefs.SetInt("Level", 3);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 3 to level 4: Lev3 off, Lev4 on, "Level" = 4.
    /// </summary>
    public void N3()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        RestartCode.Cam = true;
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev3.SetActive(false);
        Lev4.SetActive(true);
        PlayerPrefs.SetInt("Level", 4);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 4 to level 5 and stores 5. The bus camera is switched off earlier here than
    /// in N1 to N3, but it still happens in the same call, before the scene load.
    /// </summary>
    public void N4()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev4.SetActive(false);
        Lev5.SetActive(true);
        PlayerPrefs.SetInt("Level", 5);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 5 to level 6 and stores 6.
    /// </summary>
    public void N5()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev5.SetActive(false);
        Lev6.SetActive(true);
        PlayerPrefs.SetInt("Level", 6);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 6 to level 7 and stores 7. RestartCode.Cam is set after the listener swap
    /// here, still before the load is scheduled.
    /// </summary>
    public void N6()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev6.SetActive(false);
        Lev7.SetActive(true);
        PlayerPrefs.SetInt("Level", 7);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 7 to level 8: Lev7 off, Lev8 on, "Level" = 8.
    /// </summary>
    public void N7()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev7.SetActive(false);
        Lev8.SetActive(true);
        PlayerPrefs.SetInt("Level", 8);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 8 to level 9 and stores 9.
    /// </summary>
    public void N8()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev8.SetActive(false);
        Lev9.SetActive(true);
        PlayerPrefs.SetInt("Level", 9);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 9 to level 10 and stores 10. Lev10 is the last object in the first half of
    /// the level list.
    /// </summary>
    public void N9()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev9.SetActive(false);
        Lev10.SetActive(true);
        PlayerPrefs.SetInt("Level", 10);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 10 to level 11 and stores 11. Like N1, it leaves MapCamera and BackCamera as
    /// they are and schedules no t1.
    /// </summary>
    public void N10()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        Lev10.SetActive(false);
        Lev11.SetActive(true);
        PlayerPrefs.SetInt("Level", 11);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 11 to level 12 and stores 12. It switches the map and back cameras off
    /// again, as N2 to N9 do.
    /// </summary>
    public void N11()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev11.SetActive(false);
        Lev12.SetActive(true);
        PlayerPrefs.SetInt("Level", 12);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 12 to level 13 and stores 13.
    /// </summary>
    public void N12()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev12.SetActive(false);
        Lev13.SetActive(true);
        PlayerPrefs.SetInt("Level", 13);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 13 to level 14 and stores 14.
    /// </summary>
    public void N13()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev13.SetActive(false);
        Lev14.SetActive(true);
        PlayerPrefs.SetInt("Level", 14);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 14 to level 15 and stores 15.
    /// </summary>
    public void N14()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev14.SetActive(false);
        Lev15.SetActive(true);
        PlayerPrefs.SetInt("Level", 15);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 15 to level 16 and stores 16. RestartCode.Cam is set before the listener
    /// swap here, as in N1 and N2.
    /// </summary>
    public void N15()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        RestartCode.Cam = true;
        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev15.SetActive(false);
        Lev16.SetActive(true);
        PlayerPrefs.SetInt("Level", 16);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 16 to level 17 and stores 17.
    /// </summary>
    public void N16()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev16.SetActive(false);
        Lev17.SetActive(true);
        PlayerPrefs.SetInt("Level", 17);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 17 to level 18 and stores 18.
    /// </summary>
    public void N17()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev17.SetActive(false);
        Lev18.SetActive(true);
        PlayerPrefs.SetInt("Level", 18);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 18 to level 19 and stores 19.
    /// </summary>
    public void N18()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev18.SetActive(false);
        Lev19.SetActive(true);
        PlayerPrefs.SetInt("Level", 19);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Goes from level 19 to level 20 and stores 20, the highest value any method writes.
    /// </summary>
    public void N19()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev19.SetActive(false);
        Lev20.SetActive(true);
        PlayerPrefs.SetInt("Level", 20);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Handles the last level: Lev20 goes off and Lev1 comes on, and 1 is stored, so progress wraps
    /// around to the first level instead of running past Lev20.
    /// </summary>
    public void N20()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        MainMenuCheck.Main_Check = false;
        GarageCheck.Garage_Check = false;
        SelectModeCheck.Mode_Check = false;
        FreeModeCheck.FreeMode_Check = false;

        Music_AudioListener.GetComponent<AudioListener>().enabled = false;
        RccCamera_AudioListener.GetComponent<AudioListener>().enabled = true;
        Levels.GetComponent<RestartCode>().enabled = true;

        RccCamera_AudioListener.SetActive(true);
        RestartCode.Cam = true;
        BusCamera.SetActive(false);
        RccMainCamera.SetActive(true);
        // Lev20 is switched off before the map and back cameras, while Lev1 comes on after them.
        // Both changes happen within this one call.
        Lev20.SetActive(false);
        MapCamera.SetActive(false);
        BackCamera.SetActive(false);
        Invoke("t1", 0.2f);
        Lev1.SetActive(true);
        // Storing 1 rather than 21 keeps the saved value within 1 to 20, the range covered by the
        // level objects here.
        PlayerPrefs.SetInt("Level", 1);
        LevelCompletePannel.SetActive(false);
        Loading.SetActive(true);
        Invoke("Check1", 0.1f);
    }
    /// <summary>
    /// Runs only through the Invoke("Check1", 0.1f) calls above, so its name must stay in step with
    /// those strings.
    /// </summary>
    void Check1()
    {
        // Loads by name in single mode, so "Environment" must be in the build's scene list. The
        // new scene replaces all loaded scenes, and objects not kept across loads are destroyed
        // with them.
        SceneManager.LoadScene("Environment");
    }
}
