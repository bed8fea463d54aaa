/*
 * Checks the vehicle control scripts one component or pair at a time: gear buttons, indicators,
 * horn, map, steering settings, hand brake, cameras, sound, frame cap, event system and control
 * animations. Each scenario starts from Engine.Reset. The helpers build the scripts with
 * Engine.Wire and add the Image, Text, Animation or RCCCarControllerV2 components whose state the
 * checks read back. Several scripts share static flags such as SW, CheckCam, PickBrake, H2, H3 and
 * FrontCam, so scenarios set the ones they depend on before acting.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ControlTests
{
    /// <summary>
    /// Space-separated names of the indicator GameObject fields on each side, passed to All.
    /// </summary>
    const string Left = "LeftLight L1 L2 L3 L4 L5", Right = "RightLight R1 R2 R3 R4 R5";

    /// <summary>
    /// Each name is looked up as a public field by reflection and cast to GameObject, so a name
    /// without such a field makes the lookup throw. The result is true only if every named object
    /// has the given activeSelf.
    /// </summary>
    static bool All(object o, string names, bool active) =>
        names.Split(' ').All(n => ((GameObject)o.GetType().GetField(n).GetValue(o)).activeSelf == active);

    /// <summary>
    /// Every public field of RLight is copied by name from the wired LLight, so both scripts switch
    /// the same lamps. Each RLight field must also exist on LLight, or GetField gives null and the
    /// copy throws.
    /// </summary>
    static (LLight, RLight) Indicators()
    {
        var l = Engine.Wire(new GameObject("LLight").AddComponent<LLight>());
        var r = new GameObject("RLight").AddComponent<RLight>();
        foreach (var f in typeof(RLight).GetFields()) f.SetValue(r, typeof(LLight).GetField(f.Name).GetValue(l));
        return (l, r);
    }

    /// <summary>
    /// Adds the components whose state the checks read back: Image enabled flags, the Brake
    /// animation and the Truck1 steering flags.
    /// </summary>
    static SettingScript Setting()
    {
        var s = Engine.Wire(new GameObject("Setting").AddComponent<SettingScript>());
        s.KMH.AddComponent<Image>(); s.N1.AddComponent<Image>(); s.N2.AddComponent<Image>();
        s.KLabel.AddComponent<Text>(); s.Brake.AddComponent<Animation>();
        s.Truck1.AddComponent<RCCCarControllerV2>();
        return s;
    }

    /// <summary>
    /// CB is replaced with three objects in the order buttons, wheel, tilt; Shown and the index
    /// checks rely on that order.
    /// </summary>
    static ControlChange Controls()
    {
        var c = Engine.Wire(new GameObject("Controls").AddComponent<ControlChange>());
        c.CB = new[] { new GameObject("Buttons"), new GameObject("Wheel"), new GameObject("Tilt") };
        c.Bus.AddComponent<RCCCarControllerV2>();
        return c;
    }

    static bool Wheel(GameObject bus) => bus.GetComponent<RCCCarControllerV2>().steeringWheelControl;
    static bool Tilt(GameObject bus) => bus.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer;
    /// <summary>
    /// True only for the buttons layout: CB[0] on, and both the wheel and tilt layouts off.
    /// </summary>
    static bool Shown(ControlChange c) => c.CB[0].activeSelf && !c.CB[1].activeSelf && !c.CB[2].activeSelf;

    /// <summary>
    /// Requiring the AND and the OR of the seven SW flags to both equal sw means all seven hold
    /// exactly sw.
    /// </summary>
    static void Flags(bool sw, bool cam)
    {
        Assert.Equal(sw, TriggerPick.SW && TriggerPick2Pick.SW && TriggerPick3Pick.SW && DropTrigger.SW
            && TriggerPickLevel5.SW && LevelComplete.SW && LevelPannelScrpt.SW);
        Assert.Equal(sw, TriggerPick.SW || TriggerPick2Pick.SW || TriggerPick3Pick.SW || DropTrigger.SW
            || TriggerPickLevel5.SW || LevelComplete.SW || LevelPannelScrpt.SW);
        Assert.Equal(cam, RestartCode.Cam);
    }

    [Fact]
    public void H1_GearButtonsSwapDriveAndReverse()
    {
        Engine.Reset();
        var gear = Engine.Wire(new GameObject("Gear").AddComponent<ForwardReverse>());
        Image gas = gear.Gas.AddComponent<Image>(), brake = gear.Brake.AddComponent<Image>();
        var buttons = new GameObject("Buttons").AddComponent<ButtonsCode>();
        // ButtonsCode gets the gear's own D and R objects, so its D_R acts on the same buttons.
        buttons.D = gear.D; buttons.R = gear.R;

        gear.Drive();
        Assert.True(!gear.D.activeSelf && gear.R.activeSelf && !gear.Gas.activeSelf && gear.Brake.activeSelf);
        Assert.True(!gas.enabled && brake.enabled);
        buttons.D_R();
        Assert.True(gear.D.activeSelf && !gear.R.activeSelf);
        gear.Reverse();
        Assert.True(gear.D.activeSelf && !gear.R.activeSelf && gear.Gas.activeSelf && !gear.Brake.activeSelf);
        Assert.True(gas.enabled && !brake.enabled);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void H2_IndicatorsLightTheirSide()
    {
        Engine.Reset();
        var (l, r) = Indicators();
        Engine.Frame();

        l.Left();
        Assert.True(All(l, Left, true) && All(l, Right, false));
        // Right lights the right side and turns the left side off, so only one side is lit at a
        // time.
        r.Right();
        Assert.True(All(l, Right, true) && All(l, Left, false));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void IndicatorTogglesReturnToAllOff()
    {
        Engine.Reset();
        var (l, r) = Indicators();

        // Pressing the same side twice returns every lamp to off.
        l.Left(); l.Left();
        Assert.True(All(l, Left + " " + Right, false));
        r.Right(); r.Right();
        Assert.True(All(l, Left + " " + Right, false));
        // Right then Left leaves only the left side on; the Right that follows turns everything
        // off instead of switching sides.
        r.Right(); l.Left();
        Assert.True(All(l, Left, true) && All(l, Right, false));
        r.Right();
        Assert.True(All(l, Left + " " + Right, false));
    }

    [Fact]
    public void H3_HornSoundsUntilHornOn()
    {
        Engine.Reset();
        var horn = Engine.Wire(new GameObject("Horn").AddComponent<Horn>());
        // The audio object starts off, so the check sees HornOff switch it on and HornOn switch it
        // off.
        horn.HornAudioSource.SetActive(false);

        horn.HornOff();
        Engine.Frame();
        Assert.True(horn.HornAudioSource.activeSelf);
        horn.HornOn();
        Assert.False(horn.HornAudioSource.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void HornGoesQuietAfterOnePointTwoSecondsOfGameTime()
    {
        Engine.Reset();
        var horn = Engine.Wire(new GameObject("Horn").AddComponent<Horn>());
        horn.HornOff();
        // At timeScale 0.5, 1.2 s of game time needs 2.4 s of Engine.Run: the horn is still on
        // after 2.3 s (1.15 s of game time) and off after 2.42 s (1.21 s).
        Time.timeScale = 0.5f;

        Engine.Run(2.3f);
        Assert.True(horn.HornAudioSource.activeSelf);
        Engine.Run(0.12f);
        Assert.False(horn.HornAudioSource.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void H4_MapTogglesMarkerCameraAndPanel()
    {
        Engine.Reset();
        var map = Engine.Wire(new GameObject("Map").AddComponent<MapLocation>());
        const string all = "Location MapCamera MapPannel";
        // All three objects start off, so the first Left turns each of them on and the second
        // turns them off again.
        map.Location.SetActive(false); map.MapCamera.SetActive(false); map.MapPannel.SetActive(false);

        map.Left();
        Assert.True(All(map, all, true));
        map.Left();
        Assert.True(All(map, all, false));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void H5_SteeringModeChosenAndApplied()
    {
        Engine.Reset();
        var s = Setting();
        var c = Controls();
        Engine.Frame();
        Assert.True(Shown(c));

        // The first Setting press selects the steering wheel: wheel on, tilt off for Truck1, and T
        // the only one of T, S and B shown.
        s.Setting();
        Assert.True(Wheel(s.Truck1) && !Tilt(s.Truck1) && s.T.activeSelf && !s.S.activeSelf && !s.B.activeSelf);
        // SetSteering stores 1 under Controls; the frame after it shows the wheel layout CB[1] and
        // gives the bus wheel steering.
        c.SetSteering();
        Engine.Frame();
        Assert.True(c.CB[1].activeSelf && !c.CB[0].activeSelf && Wheel(c.Bus) && !Tilt(c.Bus));
        Assert.Equal(1, PlayerPrefs.GetInt("Controls"));

        // Console.Out is swapped by hand to capture the OpenURL line that the stub Debug.Log
        // writes.
        TextWriter old = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { c.YoutubeLink(); } finally { Console.SetOut(old); }
        Assert.Contains("OpenURL https://www.youtube.com/", log.ToString());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void SettingCyclesThreeStepsWithFlagsAndWraps()
    {
        Engine.Reset();
        // CheckCam and the orbit camera start opposite to what the first press should give, so
        // each change can be seen.
        TriggerPick.CheckCam = TriggerPick2Pick.CheckCam = TriggerPick3Pick.CheckCam = false;
        RCCCamManager.useOrbitCamera = true;
        var s = Setting();
        Engine.Frame();

        // Presses cycle through wheel (T), tilt (B) and the third mode (S). SW is set only on the
        // wheel step and Cam only on the third step, and a fourth press wraps back to the wheel.
        s.Setting();
        Flags(true, false);
        Assert.True(TriggerPick.CheckCam && TriggerPick2Pick.CheckCam && TriggerPick3Pick.CheckCam);
        Assert.False(RCCCamManager.useOrbitCamera);
        Assert.True(s.N2.GetComponent<Image>().enabled && !s.KMH.GetComponent<Image>().enabled);

        s.Setting();
        Flags(false, false);
        Assert.True(!Wheel(s.Truck1) && Tilt(s.Truck1) && s.B.activeSelf && !s.T.activeSelf && !s.S.activeSelf);
        Assert.True(s.Brake.GetComponent<Animation>().IsPlaying("BRAKEAnim1"));
        Assert.True(s.RccMainCamera.activeSelf && All(s, "TruckFront FrontCamera BackCamera MapCamera Needle", false));

        s.Setting();
        Flags(false, true);
        Assert.True(!Wheel(s.Truck1) && !Tilt(s.Truck1) && s.S.activeSelf && !s.T.activeSelf && !s.B.activeSelf);
        Assert.True(s.KMH.GetComponent<Image>().enabled && s.KLabel.GetComponent<Text>().enabled);

        // CheckCam is cleared again so the wrapped fourth press can be seen to set it once more.
        TriggerPick.CheckCam = false;
        s.Setting();
        Flags(true, false);
        Assert.True(TriggerPick.CheckCam);
        Assert.True(Wheel(s.Truck1) && !Tilt(s.Truck1) && s.T.activeSelf && !s.S.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ControlChangeAppliesTheSavedChoiceOnce()
    {
        Engine.Reset();
        // Controls 1 together with Control2 1 selects the tilt layout CB[2] at the first frame.
        PlayerPrefs.SetInt("Controls", 1);
        PlayerPrefs.SetInt("Control2", 1);
        var c = Controls();

        Engine.Frame();
        Assert.True(c.CB[2].activeSelf && !c.CB[0].activeSelf && !c.CB[1].activeSelf && Tilt(c.Bus) && !Wheel(c.Bus));
        // CB[2] is hidden by hand and stays hidden over another frame, so the saved choice is
        // applied once and not every frame.
        c.CB[2].SetActive(false);
        Engine.Frame();
        Assert.False(c.CB[2].activeSelf);

        // SetAcceleorometer must bring timeScale back from 0 to 1 and return to the buttons layout
        // with both steering modes off and Control_Change false.
        Time.timeScale = 0;
        c.SetAcceleorometer();
        Assert.Equal(1, Time.timeScale);
        Engine.Frame();
        Assert.True(Shown(c) && !Tilt(c.Bus) && !Wheel(c.Bus));
        Assert.False(ControlChange.Control_Change);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ControlChangeShowsButtonsWhenControlsUnset()
    {
        Engine.Reset();
        var c = Controls();
        // Wheel steering is switched on first, so the check shows that with no saved Controls
        // value the buttons layout is shown and wheel steering is turned off.
        c.Bus.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;

        Engine.Run(0.1f);
        Assert.True(Shown(c) && !Wheel(c.Bus) && !Tilt(c.Bus));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void H6_HandBrakeClearsAndSetsPickBrake()
    {
        Engine.Reset();
        // H2 and H3 are static and outlive a scenario, so they are cleared here to start from a
        // known state.
        HandBrake.H2 = HandBrake.H3 = false;
        var hb = new GameObject("HandBrake").AddComponent<HandBrake>();
        Engine.Frame();

        // NOTrigger sets PickBrake on all three triggers and Trigger clears all three.
        hb.NOTrigger();
        Assert.True(TriggerPick.PickBrake && DropTrigger.PickBrake && TriggerPickLevel5.PickBrake);
        hb.Trigger();
        Assert.False(TriggerPick.PickBrake || DropTrigger.PickBrake || TriggerPickLevel5.PickBrake);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void HandBrakeTouchesStopsTwoAndThreeOnlyAfterTheirFlags()
    {
        Engine.Reset();
        HandBrake.H2 = HandBrake.H3 = false;
        TriggerPick2Pick.PickBrake = TriggerPick3Pick.PickBrake = true;
        var hb = new GameObject("HandBrake").AddComponent<HandBrake>();

        // With H2 and H3 false, Trigger leaves both the pick-two and pick-three brakes set. H2
        // lets it clear the second, and H3 lets NOTrigger set the third.
        hb.Trigger();
        Assert.True(TriggerPick2Pick.PickBrake && TriggerPick3Pick.PickBrake);
        HandBrake.H2 = true;
        hb.Trigger();
        Assert.True(!TriggerPick2Pick.PickBrake && TriggerPick3Pick.PickBrake);
        HandBrake.H3 = true;
        TriggerPick3Pick.PickBrake = false;
        hb.NOTrigger();
        Assert.True(TriggerPick2Pick.PickBrake && TriggerPick3Pick.PickBrake);
    }

    [Fact]
    public void H7_FrontCameraFollowsFrontCam()
    {
        Engine.Reset();
        var cf = Engine.Wire(new GameObject("CameraFront").AddComponent<CameraFront>());
        const string cams = "TruckFront BackCamera MapCamera";

        // FrontCam is read each frame: flipping it and stepping one frame turns the three cameras
        // on or off.
        CameraFront.FrontCam = true;
        Engine.Frame();
        Assert.True(All(cf, cams, true));
        CameraFront.FrontCam = false;
        Engine.Frame();
        Assert.True(All(cf, cams, false));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void H8_SoundMutedWhenPrefSIsOne()
    {
        Engine.Reset();
        var audio = new GameObject("Music").AddComponent<AudioSource>();
        audio.gameObject.AddComponent<Sound3>();

        // S equal to 1 mutes the source and 0 restores full volume; the value is read again on
        // each frame.
        PlayerPrefs.SetInt("S", 1);
        Engine.Frame();
        Assert.Equal(0f, audio.volume);
        PlayerPrefs.SetInt("S", 0);
        Engine.Frame();
        Assert.Equal(1f, audio.volume);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void H9_FrameCapTurnsVSyncOffAndKeepsRate()
    {
        Engine.Reset();
        new GameObject("FPS").AddComponent<FPSCap>().rate = 30;

        Engine.Frame();
        Assert.Equal(0, QualitySettings.vSyncCount);
        Assert.Equal(30, Application.targetFrameRate);
        // Overwriting targetFrameRate and stepping a frame shows FPSCap writes it again every
        // frame, not only at start.
        Application.targetFrameRate = 60;
        Engine.Frame();
        Assert.Equal(30, Application.targetFrameRate);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void H10_EventSystemMadeWhenNoneExists()
    {
        Engine.Reset();
        new GameObject("Checker").AddComponent<EventSystemChecker>();

        // With no EventSystem present, the checker creates one that has a forced standalone input
        // module and a touch input module.
        Engine.Frame();
        var es = UnityEngine.Object.FindObjectOfType<EventSystem>();
        Assert.NotNull(es);
        Assert.True(es.GetComponent<StandaloneInputModule>().forceModuleActive);
        Assert.NotNull(es.GetComponent<TouchInputModule>());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void EventSystemCheckerLeavesAnExistingOneAlone()
    {
        Engine.Reset();
        var mine = new GameObject("UI").AddComponent<EventSystem>();
        new GameObject("Checker").AddComponent<EventSystemChecker>();

        Engine.Frame();
        Assert.Same(mine, UnityEngine.Object.FindObjectOfType<EventSystem>());
        // After the existing one is destroyed, another frame creates no replacement, so the check
        // runs only once.
        UnityEngine.Object.Destroy(mine.gameObject);
        Engine.Frame();
        Assert.Null(UnityEngine.Object.FindObjectOfType<EventSystem>());
    }

    static (GameObject, GameObject, Camera) Far()
    {
        // Both triggers act on the same camera, and each gets a BoxCollider so Engine.Stay can
        // place a body inside it.
        var cam = new GameObject("RccMainCamera").AddComponent<Camera>();
        var dec = new GameObject("Near").AddComponent<CameraFarDecreases>();
        var inc = new GameObject("Far").AddComponent<CameraFarIncreases>();
        dec.RccMainCamera = inc.RccMainCamera = cam.gameObject;
        dec.gameObject.AddComponent<BoxCollider>(); inc.gameObject.AddComponent<BoxCollider>();
        return (dec.gameObject, inc.gameObject, cam);
    }

    [Fact]
    public void H11_CameraRangeFollowsTheTriggerThePlayerIsIn()
    {
        Engine.Reset();
        var (near, far, cam) = Far();
        var bus = new GameObject("Bus") { tag = "Player" };
        bus.AddComponent<BoxCollider>();
        Engine.Frame();

        // Staying in the near trigger sets farClipPlane to 350, and staying in the far one sets it
        // to 400.
        Engine.Stay(near, bus);
        Assert.Equal(350f, cam.farClipPlane);
        Engine.Stay(far, bus);
        Assert.Equal(400f, cam.farClipPlane);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void CameraFarTriggersIgnoreOtherTags()
    {
        Engine.Reset();
        var (near, far, cam) = Far();
        var car = new GameObject("Car") { tag = "Traffic" };
        car.AddComponent<BoxCollider>();

        // A Traffic-tagged body changes nothing: the plane stays at 1000 in the near trigger, and
        // a hand-set 350 survives the far one.
        Engine.Stay(near, car);
        Assert.Equal(1000f, cam.farClipPlane);
        cam.farClipPlane = 350f;
        Engine.Stay(far, car);
        Assert.Equal(350f, cam.farClipPlane);
    }

    [Fact]
    public void H12_ControlAnimationsPlayAndHoldB()
    {
        Engine.Reset();
        var rl = Engine.Wire(new GameObject("RL").AddComponent<RLAnim>());
        var anim = rl.GasAnim1.AddComponent<Animation>();
        var ca = Engine.Wire(new GameObject("Control").AddComponent<ControlAnim>());
        // B is expected at Euler (90, 90, 0); resetting it to identity and stepping a frame shows
        // ControlAnim sets it again every frame.
        Quaternion held = Quaternion.Euler(90f, 90f, 0f);

        // Gas1 plays RL2Anim and Gas2 plays RLAnim on the GasAnim1 animation.
        rl.Gas1();
        Assert.True(anim.IsPlaying("RL2Anim"));
        rl.Gas2();
        Assert.True(anim.IsPlaying("RLAnim"));
        Engine.Frame();
        Assert.Equal(held, ca.B.rotation);
        ca.B.rotation = Quaternion.identity;
        Engine.Frame();
        Assert.Equal(held, ca.B.rotation);
        Assert.Empty(Engine.Errors);
    }
}
