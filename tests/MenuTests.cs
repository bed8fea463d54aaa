/*
 * xUnit tests for the menu, level and driving scripts, run on the Engine simulator. The
 * Environment builder, registered in Engine.Scenes, recreates that scene's scripts on each load,
 * stores them in static fields and counts the loads, so a test can tell whether a button really
 * reloaded the scene and can inspect the new instances. Helpers make objects, read and hide every
 * GameObject field by reflection, read int prefs with a default of 9 so that a missing key differs
 * from 0, and capture console output. Tests then step frames or run simulated seconds with
 * Engine.Run and check active flags, prefs, timeScale, audio and car state.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    // The Environment scene's scripts, made anew by each of its loads.
    static RestartCode restart; static MainMenuCheck main; static GarageCheck garage;
    /// <summary>
    /// loads counts Environment builds; NewWorld sets it to 0, and a direct Environment() call or a
    /// Load counts as one build just like a reload does.
    /// </summary>
    static SelectModeCheck smode; static FreeModeCheck fmode; static ButtonsCode buttons; static int loads;

    /// <summary>
    /// The GameObject's name defaults to the component type's name.
    /// </summary>
    static T Make<T>(string name = null) where T : MonoBehaviour => new GameObject(name ?? typeof(T).Name).AddComponent<T>();
    static GameObject With<T>(string name) where T : Component => new GameObject(name).AddComponent<T>().gameObject;
    /// <summary>
    /// Reads a public GameObject field by name; a missing field makes GetField return null, and the
    /// call then throws.
    /// </summary>
    static GameObject Field(object o, string name) => (GameObject)o.GetType().GetField(name).GetValue(o);
    static FieldInfo[] Objects(object o) => o.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)).ToArray();
    static bool On(params GameObject[] all) => all.All(g => g.activeSelf);
    static bool Off(params GameObject[] all) => all.All(g => !g.activeSelf);
    /// <summary>
    /// Returns 9 for a missing key, so an assertion of 0 proves the code actually wrote 0.
    /// </summary>
    static int Pref(string key) => PlayerPrefs.GetInt(key, 9);

    static string Log(Action run)
    {
        var old = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { run(); } finally { Console.SetOut(old); }
        return log.ToString();
    }

    /// <summary>
    /// A parked bus, with its controller disabled and a kinematic Rigidbody, so tests can see
    /// scripts enable the car and free the body.
    /// </summary>
    static GameObject Bus()
    {
        GameObject bus = With<RCCCarControllerV2>("Bus");
        bus.GetComponent<RCCCarControllerV2>().enabled = false;
        bus.AddComponent<Rigidbody>().isKinematic = true;
        return bus;
    }

    // Wires b and hides its objects; hud: Gas, Right, Left, HandBrake carry an Image that is off.
    static void AllOff(MonoBehaviour b, bool hud = false)
    {
        // The HUD objects are placed in their fields before Wire, so those fields hold
        // Image-bearing objects with the Image turned off.
        foreach (string name in hud ? new[] { "Gas", "Right", "Left", "HandBrake" } : new string[0])
        {
            GameObject go = With<Image>(name);
            go.GetComponent<Image>().enabled = false;
            b.GetType().GetField(name).SetValue(b, go);
        }
        // Every public GameObject field, the HUD ones included, is switched off after wiring, so
        // any object found active later was turned on by the script.
        foreach (FieldInfo f in Objects(Engine.Wire(b))) ((GameObject)f.GetValue(b)).SetActive(false);
    }

    // The Environment scene: the menu checks, the level layouts and the driving buttons.
    static void Environment()
    {
        // Counts this build, and each build replaces all the static references with the new
        // scene's scripts.
        loads++;
        restart = Make<RestartCode>("Levels");
        restart.AudioListener1 = With<AudioListener>("Listener1");
        restart.AudioListener2 = With<AudioListener>("Listener2");
        Engine.Wire(restart);
        main = Engine.Wire(Make<MainMenuCheck>());
        // The main menu check and the buttons both point at the same RestartCode object.
        main.RestartCode = restart.gameObject;
        garage = Engine.Wire(Make<GarageCheck>());
        smode = Engine.Wire(Make<SelectModeCheck>());
        fmode = Engine.Wire(Make<FreeModeCheck>());
        buttons = Engine.Wire(Make<ButtonsCode>());
        buttons.Levels = restart.gameObject;
        buttons.Bus = Bus();
    }

    /// <summary>
    /// Two frames after the load let the new scene's scripts run before a test inspects them.
    /// </summary>
    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
        Engine.Frame();
    }

    /// <summary>
    /// Resets the simulator, adds an ad manager with unityID "unity", clears the load count and
    /// registers the Environment builder.
    /// </summary>
    static void NewWorld()
    {
        Engine.Reset();
        Make<GambitAdsManager>().unityID = "unity";
        loads = 0;
        Engine.Scenes["Environment"] = Environment;
        // Sets every public static field of Levels to false, so flags from an earlier test do not
        // carry over.
        foreach (FieldInfo f in typeof(Levels).GetFields(BindingFlags.Public | BindingFlags.Static)) f.SetValue(null, false);
    }

    [Fact]
    public void MenuPrefsOpenTheirPanelAfterALoad()
    {
        NewWorld();
        // FMode is 1 beforehand, and after MainMenu and a reload the FMode panel is off.
        PlayerPrefs.SetInt("FMode", 1);
        // MainMenu leads to the main panel and its animation, with RestartCode disabled.
        Make<MainGarageCode>().MainMenu();
        Load("Environment");
        Assert.True(On(main.MainPannel, main.MainAnim) && !restart.enabled && Off(garage.GaragePannel, smode.SModePannel, fmode.FMode));
        // Garage leads to the garage panel with RestartCode enabled and the main menu hidden.
        Make<MainGarageCode>().Garage();
        Load("Environment");
        Assert.True(garage.GaragePannel.activeSelf && restart.enabled && Off(main.MainPannel, main.MainAnim));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void SelectModeSetsPrefsAndArmsTheChecks()
    {
        NewWorld();
        // Environment is built directly rather than loaded, so no scene change happens in this
        // test.
        Environment();
        SelectMode mode = Make<SelectMode>();
        AllOff(mode);
        // With SMode and FMode both 1, the first frame shows both panels.
        PlayerPrefs.SetInt("SMode", 1);
        PlayerPrefs.SetInt("FMode", 1);
        Engine.Frame();
        Assert.True(On(smode.SModePannel, fmode.FMode));
        // FreeMode shows the garage, black and loading objects and writes 0 to all six keys.
        mode.FreeMode();
        Assert.True(On(mode.GarageP, mode.BlackPannel, mode.FreeModeLoading));
        Assert.All("Level Restart1 Main Garage FMode SMode".Split(), k => Assert.Equal(0, Pref(k)));
        Engine.Frame();
        Assert.True(Off(smode.SModePannel, fmode.FMode));
        // LevelMode sets Restart1 to 1, and Back clears it again and brings the garage panel up on
        // the next frame.
        mode.LevelMode();
        Assert.Equal(1, Pref("Restart1"));
        mode.Back();
        Engine.Frame();
        Assert.True(Pref("Restart1") == 0 && garage.GaragePannel.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void LevelButtonShowsItsLevelThreeSecondsLater()
    {
        // Each level from 1 to 20 gets a fresh world.
        for (int n = 1; n <= 20; n++)
        {
            NewWorld();
            Levels levels = Make<Levels>();
            AllOff(levels);
            levels.Level.SetActive(true);
            LevelSelection button = Make<LevelSelection>();
            Engine.Frame();
            button.SelectLevel(n > 1 ? n : 21); // still locked, or no such level
            Engine.Frame();
            Assert.False(levels.Loading.activeSelf);
            // Level 1 needs no Lock key; each other level is unlocked through LockN.
            if (n > 1) PlayerPrefs.SetInt("Lock" + n, 1);
            PlayerPrefs.SetInt("Restart1", 1);
            // timeScale 0 and Restart1 1 are set so the test can see SelectLevel put timeScale
            // back to 1 and Restart1 back to 0.
            Time.timeScale = 0;
            button.SelectLevel(n);
            Engine.Frame();
            Assert.True(Time.timeScale == 1 && Pref("Restart1") == 0 && levels.Loading.activeSelf && !levels.Level.activeSelf);
            // At 2.9 s the level is not yet shown; after 0.2 s more, 3.1 s in all, it is.
            Engine.Run(2.9f);
            Assert.False(Field(levels, "Level" + n).activeSelf);
            Engine.Run(0.2f);
            Assert.Equal(n, Pref("Level"));
            Assert.True(On(levels.RccMainCamera, levels.DirectionLight, levels.EventSystem) && !levels.Loading.activeSelf);
            // Exactly one of Level1..Level20 is active, and it is level n.
            Assert.Equal(new[] { n }, Enumerable.Range(1, 20).Where(k => Field(levels, "Level" + k).activeSelf));
            Assert.Empty(Engine.Errors);
        }
    }

    [Fact]
    public void LevelPanelStartsTheEngine()
    {
        Engine.Reset();
        // SW and Control_Change are static, so both are set to known values first.
        LevelPannelScrpt.SW = true;
        ControlChange.Control_Change = false;
        // The saved level, 4, is what appears as level_index in the analytics line of the first
        // frame.
        PlayerPrefs.SetInt("Level", 4);
        LevelPannel panel = Make<LevelPannel>();
        AllOff(panel);
        LevelPannelScrpt s = Make<LevelPannelScrpt>();
        s.Bus = Bus();
        s.LevelSound = With<AudioSource>("LevelSound");
        s.LevelSound.GetComponent<AudioSource>().enabled = false;
        AllOff(s, true);
        s.LevelPannel.SetActive(true);
        s.LevelSubPannel.SetActive(true);
        Assert.Contains("Analytics level_start_V22 level_index=4", Log(() => Engine.Frame()));
        // Next shows T1 and closes both level panels.
        s.Next();
        Assert.True(panel.T1.activeSelf && Off(s.LevelPannel, s.LevelSubPannel));
        // Every GameObject field except the two panels, the sound and the bus must now be on.
        Assert.All(Objects(s).Where(f => !"LevelPannel LevelSubPannel LevelSound Bus".Split().Contains(f.Name)),
            f => Assert.True(Field(s, f.Name).activeSelf, f.Name));
        var car = s.Bus.GetComponent<RCCCarControllerV2>();
        // The car is enabled, steers by wheel rather than accelerometer, and its body is no longer
        // kinematic.
        Assert.True(car.enabled && car.steeringWheelControl && !car.useAccelerometerForSteer && !s.Bus.GetComponent<Rigidbody>().isKinematic);
        Assert.True(s.Gas.GetComponent<Image>().enabled && s.LevelSound.GetComponent<AudioSource>().enabled && ControlChange.Control_Change);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void RestartCodeShowsOnlyTheSavedLevel()
    {
        Engine.Reset();
        var restart = new GameObject("Restart").AddComponent<RestartCode>();
        restart.AudioListener1 = new GameObject("Listener1");
        restart.AudioListener1.AddComponent<AudioListener>();
        restart.AudioListener2 = new GameObject("Listener2");
        restart.AudioListener2.AddComponent<AudioListener>().enabled = false;
        Engine.Wire(restart);
        // Level 3 shows only Lev3; Lev1 and Lev20 are checked as samples of the rest.
        PlayerPrefs.SetInt("Level", 3);

        Engine.Frame();

        Assert.True(restart.Lev3.activeSelf);
        Assert.False(restart.Lev1.activeSelf);
        Assert.False(restart.Lev20.activeSelf);
        // The two audio listeners swap: the first is turned off and the second on.
        Assert.False(restart.AudioListener1.GetComponent<AudioListener>().enabled);
        Assert.True(restart.AudioListener2.GetComponent<AudioListener>().enabled);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void RestartCodeLeavesOtherLevelsAndTheCameraAlone()
    {
        NewWorld();
        Environment();
        // Hiding all fields first means any active object below was turned on by RestartCode.
        AllOff(restart);
        // Volume starts at 0.5 so a change to 1 can be seen.
        AudioListener.volume = 0.5f;
        // Level 21 is outside 1..20: no Lev object shows, DLight stays off and the volume is
        // untouched.
        PlayerPrefs.SetInt("Level", 21);
        Engine.Frame();
        Assert.DoesNotContain(Enumerable.Range(1, 20), n => Field(restart, "Lev" + n).activeSelf);
        Assert.True(!restart.DLight.activeSelf && AudioListener.volume == 0.5f);
        // With Cam false, level 7 turns on Lev7 and DLight, keeps the main camera off and sets the
        // volume to 1.
        RestartCode.Cam = false;
        PlayerPrefs.SetInt("Level", 7);
        Engine.Frame();
        Assert.True(On(restart.Lev7, restart.DLight) && !restart.RccMainCamera.activeSelf && AudioListener.volume == 1);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void NextLevelReloadsWithTheFollowingLevel()
    {
        // NextCode has a method Nk for each level k.
        for (int k = 1; k <= 20; k++)
        {
            NewWorld();
            PlayerPrefs.SetInt("Level", k);
            NextCode next = Make<NextCode>();
            Environment();
            next.Levels = restart.gameObject;
            next.Music_AudioListener = With<AudioListener>("Music");
            next.RccCamera_AudioListener = With<AudioListener>("RccListener");
            AudioListener rcc = next.RccCamera_AudioListener.GetComponent<AudioListener>();
            AllOff(next);
            Engine.Frame();
            // These are switched off so that Nk switching them back on can be seen.
            restart.enabled = RestartCode.Cam = rcc.enabled = false;
            typeof(NextCode).GetMethod("N" + k).Invoke(next, null);
            // The next level wraps after 20: k = 7 gives 8, while k = 20 gives 20 % 20 + 1 = 1.
            int to = k % 20 + 1;
            Assert.True(Pref("Level") == to && On(next.Loading, next.RccCamera_AudioListener) && restart.enabled && RestartCode.Cam && rcc.enabled);
            Assert.False(next.LevelCompletePannel.activeSelf || next.Music_AudioListener.GetComponent<AudioListener>().enabled);
            // The reload happens within 0.1 s; the direct Environment() build plus the reload give
            // loads == 2.
            Engine.Run(0.1f);
            Engine.Frame();
            Assert.True(loads == 2 && Field(restart, "Lev" + to).activeSelf);
            Assert.Empty(Engine.Errors);
        }
    }

    [Fact]
    public void PauseAndResumeFreezeAndBringBackTheRun()
    {
        NewWorld();
        Environment();
        ButtonsCode b = buttons;
        AllOff(b);
        Engine.Frame();
        var car = b.Bus.GetComponent<RCCCarControllerV2>();
        car.enabled = true;
        // Pause shows its panel, pauses audio and disables the car at once.
        b.Pause();
        Assert.True(b.PausePannel.activeSelf && AudioListener.pause && !car.enabled);
        // Within 0.2 s timeScale reaches 0 and a video ad and a banner are logged.
        string log = Log(() => Engine.Run(0.2f));
        Assert.True(Time.timeScale == 0 && log.Contains("Ad shown: video") && log.Contains("Banner show"));
        b.Resume();
        Engine.Run(0.2f);
        Assert.True(car.enabled && !AudioListener.pause && !b.PausePannel.activeSelf);
        // FreeModePause sets timeScale to 0 straight away, with no wait.
        b.FreeModePause();
        Assert.True(b.FreeModePausePannel.activeSelf && AudioListener.pause && Time.timeScale == 0 && !car.enabled);
        b.FreeModeResume();
        Assert.True(car.enabled && Time.timeScale == 1 && !AudioListener.pause && !b.FreeModePausePannel.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void LeaveButtonsReloadTheRightScreen()
    {
        NewWorld();
        PlayerPrefs.SetInt("Level", 5);
        // The initial load makes loads 1, so each button below that reloads Environment adds one.
        Load("Environment");
        buttons.Pause();
        Engine.Run(0.2f);
        // Restart reloads with level 5 still saved, so Lev5 shows and the free-mode panel stays
        // off.
        buttons.Restart();
        Engine.Run(0.1f);
        Engine.Frame();
        Assert.True(loads == 2 && restart.Lev5.activeSelf && Off(restart.Lev1, fmode.FMode));
        // RestartFreeMode reloads and shows the free-mode panel.
        buttons.RestartFreeMode();
        Engine.Run(0.1f);
        Engine.Frame();
        Assert.True(loads == 3 && fmode.FMode.activeSelf);
        // MainMenu reloads within 0.04 s into the main panel, with RestartCode disabled.
        buttons.MainMenu();
        Engine.Run(0.04f);
        Assert.True(main.MainPannel.activeSelf && !restart.enabled);
        // Garage reloads into the garage panel.
        buttons.Garage();
        Engine.Run(0.04f);
        Assert.True(garage.GaragePannel.activeSelf);
        // Next reloads and leaves Level at 0, making this the sixth load.
        PlayerPrefs.SetInt("Level", 5);
        buttons.Next();
        Engine.Frame();
        Assert.True(loads == 6 && Pref("Level") == 0);
        // D_R shows D and hides R.
        buttons.D_R();
        Assert.True(buttons.D.activeSelf && !buttons.R.activeSelf);
        // Main writes 0 to Restart.
        buttons.Main();
        Assert.Equal(0, Pref("Restart"));
        // QuardBike writes a line that contains the store id to the console.
        Assert.Contains("id=com.example.quadbike", Log(buttons.QuardBike));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void LevelPanelButtonsPauseOrLeaveThroughLoadingScreens()
    {
        NewWorld();
        ButtonCode2 b2 = Make<ButtonCode2>();
        AllOff(b2);
        Engine.Frame();
        // ButtonCode2 sets timeScale directly: 0 on Pause and 1 on Resume.
        b2.Pause();
        Assert.True(b2.PausePannel.activeSelf && Time.timeScale == 0);
        b2.Resume();
        Assert.True(!b2.PausePannel.activeSelf && Time.timeScale == 1);
        // Next shows level selection, hides level complete and sets Restart to 1.
        b2.Next();
        Assert.True(b2.LevelSelectionPannel.activeSelf && !b2.LevelComplete.activeSelf && Pref("Restart") == 1);
        b2.Main();
        Assert.Equal(0, Pref("Restart"));
        // Restart loads FreeMode1 within one frame.
        b2.Restart();
        Engine.Frame();
        Assert.Equal("FreeMode1", Application.loadedLevelName);
        MainMenuOff off = null; LoadingAds ads = null; T1 t1 = null; f1 f = null;
        // Builders for the two hop scenes and for MainMenu capture the new instances so their
        // state can be checked.
        Engine.Scenes["GoToMainMenu"] = () => Make<GoToMainMenu>();
        Engine.Scenes["GoToGarage"] = () => Make<GoToGarage>();
        Engine.Scenes["MainMenu"] = () => { off = Make<MainMenuOff>(); AllOff(ads = Make<LoadingAds>()); AllOff(t1 = Make<T1>()); f = Engine.Wire(Make<f1>()); };
        // timeScale is 0 before MainMenu, and the scene still changes to GoToMainMenu within 2.9 s
        // of Engine.Run.
        Time.timeScale = 0;
        Make<ButtonCode2>().MainMenu();
        Engine.Run(2.9f);
        Assert.Equal("GoToMainMenu", Application.loadedLevelName);
        // After 0.1 s more and a frame, MainMenu is loaded: its MainMenuOff object and t1.t are on
        // and f.F is off.
        Engine.Run(0.1f);
        Engine.Frame();
        Assert.True(On(off.gameObject, t1.t) && !f.F.activeSelf);
        // After another 0.1 s the MainMenuOff object and the ad screen's camera are off.
        Engine.Run(0.1f);
        Assert.True(Off(off.gameObject, ads.RccMainCamera));
        // Within the next 1.4 s an interstitial is shown and the camera comes back.
        Assert.Contains("Ad shown: interstitial", Log(() => Engine.Run(1.4f)));
        Assert.True(ads.RccMainCamera.activeSelf);
        // Garage takes the same route: GoToGarage by 2.9 s, then Garage after 0.2 s more.
        Make<ButtonCode2>().Garage();
        Engine.Run(2.9f);
        Assert.Equal("GoToGarage", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("Garage", Application.loadedLevelName);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void FreeModeLoadingStartsAFreeDrive()
    {
        NewWorld();
        // The loading screen turns on the FreeMode object, which is wired below.
        LoadingFreeMode loading = Make<LoadingFreeMode>();
        FreeMode free = Make<FreeMode>();
        loading.FreeMode = free.gameObject;
        AllOff(loading);
        loading.Loading.SetActive(true);
        free.Bus = Bus().transform;
        AllOff(free, true);
        // At 1.9 s nothing has switched yet, and FMode is still unset.
        Engine.Run(1.9f);
        Assert.False(loading.RccMainCamera.activeSelf || PlayerPrefs.HasKey("FMode"));
        // Between 1.9 and 2.1 s an interstitial is shown, FMode is set to 1, the camera and free
        // mode come on and loading goes off.
        Assert.Contains("Ad shown: interstitial", Log(() => Engine.Run(0.2f)));
        Assert.True(Pref("FMode") == 1 && On(loading.RccMainCamera, free.gameObject) && !loading.Loading.activeSelf);
        Engine.Frame();
        // On the next frame FreeMode turns on every GameObject field except its pause panel.
        Assert.All(Objects(free).Where(x => x.Name != "PauseFreeModePannel"), x => Assert.True(Field(free, x.Name).activeSelf, x.Name));
        Assert.True(free.Gas.GetComponent<Image>().enabled && free.Bus.GetComponent<RCCCarControllerV2>().enabled && !free.Bus.GetComponent<Rigidbody>().isKinematic);
        // The bus is placed at a fixed spawn point with a yaw of 90 degrees, checked to two
        // decimal places.
        Assert.Equal(new Vector3(1947.9f, 2697.03f, -1353f), free.Bus.position);
        Assert.Equal(90f, free.Bus.localEulerAngles.y, 2);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void EscapeAsksBeforeQuitting()
    {
        NewWorld();
        QuitCode quit = null;
        // Each MainMenu load stores its new QuitCode in quit.
        Engine.Scenes["MainMenu"] = () => AllOff(quit = Make<QuitCode>());
        Load("MainMenu");
        // Escape opens the quit prompt.
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        QuitCode first = quit;
        Assert.True(first.Quit.activeSelf);
        // No closes the prompt and reloads MainMenu, so quit now refers to a new instance.
        first.No();
        Engine.Frame();
        Assert.True(!first.Quit.activeSelf && quit != first && Application.loadedLevelName == "MainMenu");
        // Yes ends the application, which Engine records in Engine.Quit.
        quit.Yes();
        Assert.True(Engine.Quit);
    }
}
