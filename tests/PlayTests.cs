/*
 * Exercises the bus game's trigger scripts end to end. Each test starts from Reset, builds tagged
 * objects and drives them with Enter, Exit, Stay, Frame and Run. It then checks which objects are
 * active, which animations play, and which static flags, prefs and log lines result. Make, Fields
 * and Parts work together so that every GameObject field of a script under test exists and carries
 * the components the scripts fetch. Console output is captured per test instance so Events can
 * count ad and analytics lines, and most tests end by requiring Errors to be empty.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static UnityEngine.Engine;
using static Xunit.Assert;

public class PlayTests : IDisposable
{
    // A trigger running T, its fields wired to objects holding what the scripts look up.
    static T Make<T>(Action<T> preset = null) where T : MonoBehaviour
    {
        // The trigger object is named and tagged T and already holds a BoxCollider from Body.
        var s = Body("T").AddComponent<T>();
        // The preset runs before Wire, so fields it fills, such as Man or TriggerCollider, are
        // already set when Wire is called.
        preset?.Invoke(s);
        // Each GameObject field other than the trigger itself is fitted with Parts. Objects that
        // already carry an Image have been fitted, because Parts adds one, so a preset Parts-built
        // man, or one object held by two fields, is not fitted twice.
        foreach (GameObject go in Fields(Wire(s)).Where(g => g != s.gameObject && !g.GetComponent<Image>())) Parts(go);
        return s;
    }

    /// <summary>
    /// Type.GetFields() with no binding flags yields public fields, static ones included. OfType
    /// drops nulls and non-GameObject values, so an unset field simply does not appear.
    /// </summary>
    static GameObject[] Fields(MonoBehaviour s) => s.GetType().GetFields().Select(f => f.GetValue(s)).OfType<GameObject>().ToArray();

    static GameObject Parts(GameObject go)
    {
        // These nine component types cover the GetComponent lookups made by the helpers below on
        // field objects.
        foreach (Type t in new[] { typeof(Image), typeof(Animation), typeof(Camera), typeof(Animator), typeof(Rigidbody),
            typeof(RCCCarControllerV2), typeof(CurvySpline), typeof(BoxCollider), typeof(Traffic) }) go.AddComponent(t);
        // An enabled Traffic moves its object forward, 1.5 units in one Run(1) as P14 shows. It
        // starts disabled so Walks reveals which scripts switched it on.
        go.GetComponent<Traffic>().enabled = false;
        return go;
    }

    static GameObject Body(string tag = "Player")
    {
        // Name and tag are the same string. The default Player is the tag the triggers react to,
        // while OtherTagsAreIgnored uses Human1 to show other tags get no reaction.
        var go = new GameObject(tag) { tag = tag };
        go.AddComponent<BoxCollider>();
        return go;
    }

    /// <summary>
    /// On and Off read activeSelf, so a child under a hidden parent still counts as on; with no
    /// arguments both return true.
    /// </summary>
    static bool On(params GameObject[] g) => g.All(x => x.activeSelf);
    static bool Off(params GameObject[] g) => g.All(x => !x.activeSelf);
    static bool Frozen(GameObject bus) => bus.GetComponent<Rigidbody>().isKinematic;
    static bool Driven(GameObject bus) => bus.GetComponent<RCCCarControllerV2>().enabled;
    static bool Playing(GameObject go, string clip) => go.GetComponent<Animation>().IsPlaying(clip);
    static bool Walks(params GameObject[] g) => g.All(x => x.GetComponent<Traffic>().enabled);
    static void Ads() => new GameObject().AddComponent<GambitAdsManager>().unityID = "unity";

    readonly System.IO.StringWriter log = new System.IO.StringWriter();
    readonly System.IO.TextWriter console = Console.Out;
    /// <summary>
    /// xUnit builds a new instance for each test, so each test logs into its own writer, and
    /// Dispose puts back the earlier Console.Out.
    /// </summary>
    public PlayTests() { Console.SetOut(log); }
    public void Dispose() { Console.SetOut(console); }
    /// <summary>
    /// Splitting on the newline leaves any carriage return at the line end, where StartsWith does
    /// not see it. A log holding one ad line, one analytics line and one other line gives 2.
    /// </summary>
    int Events() => log.ToString().Split('\n').Count(l => l.StartsWith("Ad shown: video") || l.StartsWith("Analytics "));

    [Fact]
    public void P1_PickUp()
    {
        Reset();
        // These statics keep their values between tests, so each one the stop reads is set to a
        // known start.
        TriggerPick.pick = false; TriggerPick.CheckCam = true; CameraFront.FrontCam = false; HandBrake.H2 = false;
        // The man is tagged Human1 and already fitted, so Make skips him. The door object holds
        // TriggerPick1, which reacts when the man enters it later.
        GameObject bus = Body(), man = Parts(Body("Human1")), door = Body("D").AddComponent<TriggerPick1>().gameObject;
        var stop = Make<TriggerPick>(s => { s.TriggerCollider = s.gameObject; s.Man = man; });
        // DropTrigger starts hidden so the test can see the stop turn it on after the bus rises.
        stop.DropTrigger.SetActive(false);
        Enter(stop.gameObject, bus); True(On(stop.PickButton, stop.PickPassenger));
        TriggerPick.PickBrake = true;
        // Leaving the stop hides the button and also clears the static PickBrake set just before.
        Exit(stop.gameObject, bus); False(stop.PickButton.activeSelf || TriggerPick.PickBrake);
        Enter(stop.gameObject, bus);
        stop.Pick(); True(Off(stop.PickButton, stop.Gas) && Frozen(stop.Bus));
        False(stop.RccMainCamera.GetComponent<Camera>().enabled || stop.Traffic.GetComponent<CurvySpline>().enabled);
        // Each Run(1) step shows the next stage: bus lowers, door opens, man walks. After a second
        // of walking from the origin, the man stands at z 1.5.
        Run(1); True(Playing(stop.BusDU, "BusDown"));
        Run(1); True(Playing(stop.BusDoor5, "DoorOpen"));
        Run(1); True(Playing(man, "walk"));
        Run(1); Equal(1.5f, man.transform.position.z, 3);
        Enter(door, man);
        // One frame after the man reaches the door, H2 is set, the door closes and the dummy
        // replaces him.
        Frame(); True(HandBrake.H2 && Playing(stop.BusDoor1, "DoorClose") && On(stop.DummyMan) && Off(man));
        Run(1); True(Playing(stop.BusDU, "BusUp") && Off(stop.DropTrigger));
        // The bus is released with the gas and drop trigger back, but FrontCam only turns on 0.1
        // seconds later.
        Run(1); True(On(stop.DropTrigger, stop.Gas) && !Frozen(stop.Bus) && !CameraFront.FrontCam);
        Run(0.1f); True(CameraFront.FrontCam);
        Empty(Errors);
    }

    [Fact]
    public void P2_StopsTwoAndThree()
    {
        Reset();
        TriggerPick2Pick.pick = TriggerPick3Pick.pick = false; HandBrake.H3 = false;
        GameObject bus = Body(), man2 = Parts(Body("Human2")), man3 = Parts(Body("Human3")), door2 = Body("D"), door3 = Body("D");
        // Both men start hidden so the test sees them appear by time alone: man2 after one second,
        // man3 after three in total.
        man2.SetActive(false); man3.SetActive(false);
        door2.AddComponent<TriggerPick2>(); door3.AddComponent<TriggerPickLast>();
        var stop2 = Make<TriggerPick2Pick>(s => s.Man = man2);
        var stop3 = Make<TriggerPick3Pick>(s => s.Man = man3);
        Run(1); True(On(man2) && Off(man3));
        Run(2); True(On(man3));
        // The button is hidden so that Stay, not Enter, is shown to bring it back.
        stop2.PickButton.SetActive(false);
        Stay(stop2.gameObject, bus); True(On(stop2.PickButton));
        stop2.Pick(); stop3.Pick();
        // Three seconds after both Pick calls, both men are walking.
        Run(3); True(Walks(man2, man3));
        Enter(door2, man2); Enter(door3, man3);
        Frame(); True(HandBrake.H3 && Off(man2, man3) && On(stop3.DummyMan));
        Empty(Errors);
    }

    [Fact]
    public void P3_GroupStop()
    {
        Reset();
        var stop = Make<TriggerPickLevel5>(s => s.TriggerCollider = s.gameObject);
        stop.DropTrigger.SetActive(false);
        Enter(stop.gameObject, Body()); True(On(stop.PickButton));
        // From Pick: at 3 s door 3 opens and three walkers start. At 10 s Man3 is replaced by
        // DummyMan3. At 13 s door 1 closes while Man1 and Female give way to DummyFemale. At 14 s
        // the bus rises, and at 15 s it is released.
        stop.Pick(); True(Frozen(stop.Bus) && On(stop.BusCharacter1) && Off(stop.Gas, stop.Door1));
        Run(3); True(Playing(stop.BusDoor3, "DoorOpen") && Walks(stop.Man1, stop.Man3, stop.Female));
        Run(7); True(On(stop.DummyMan3, stop.Man1) && Off(stop.Man3));
        Run(3); True(Playing(stop.BusDoor1, "DoorClose") && On(stop.DummyFemale) && Off(stop.Man1, stop.Female));
        Run(1); True(Playing(stop.BusDU, "BusUp") && Off(stop.DropTrigger));
        Run(1); True(On(stop.DropTrigger, stop.Gas, stop.Door1) && Off(stop.BusCharacter1) && !Frozen(stop.Bus));
        Empty(Errors);
    }

    [Fact]
    public void P4_DropOff()
    {
        Reset();
        GameObject bus = Body();
        var drop = Make<DropTrigger>(s => s.TriggerCollider = s.gameObject);
        // Both start hidden so the checks below can see the drop switch them.
        drop.TruckPark.SetActive(false); drop.DummyMan.SetActive(false);
        Enter(drop.gameObject, bus); True(On(drop.DropButton));
        Exit(drop.gameObject, bus); True(Off(drop.DropButton));
        Enter(drop.gameObject, bus);
        // Drop switches off the RccMainCamera object itself, while Pick disabled only its Camera
        // component.
        drop.Drop(); True(Off(drop.DropButton, drop.Gas, drop.RccMainCamera) && Frozen(drop.Bus));
        // From Drop: at 3 s door 2 opens and the dummy replaces the man. At 7 s the door closes,
        // at 8 s the bus rises, and at 9 s it is released with TruckPark and GB on.
        Run(3); True(Playing(drop.BusDoor2, "DoorOpen") && On(drop.DummyMan) && Off(drop.Man));
        Run(4); True(Playing(drop.BusDoor2, "DoorClose"));
        Run(1); True(Playing(drop.BusDU, "BusUp") && Off(drop.TruckPark));
        Run(1); True(On(drop.TruckPark, drop.Gas, drop.GB) && Off(drop.DummyMan) && !Frozen(drop.Bus));
        Empty(Errors);
    }

    [Fact]
    public void P5_Finish()
    {
        Reset();
        Ads();
        GameObject bus = Parts(Body());
        var end = Make<LevelComplete>(s => s.Bus = bus);
        end.LevelCompletePannel.SetActive(false); end.EndCamera.SetActive(false);
        // The checks follow an enter, an exit and a second enter, so they must hold after a
        // repeated entry.
        Enter(end.gameObject, bus);
        Exit(end.gameObject, bus);
        Enter(end.gameObject, bus);
        True(On(end.EndCamera) && Off(end.Gas) && AudioListener.pause && Frozen(bus) && !Driven(bus));
        Run(1); True(On(end.LevelCompletePannel));
        // At 2 s the bus and end camera are hidden and Level appears, and Level goes again 0.2 s
        // later.
        Run(1); True(Off(bus, end.EndCamera) && On(end.Level));
        Run(0.2f); True(Off(end.Level));
        Equal(120, PlayerPrefs.GetInt("P"));
        Equal(2, Events());
        Empty(Errors);
    }

    [Fact]
    public void P6_Unlocks()
    {
        Reset();
        GameObject bus = Body();
        // Each class PlayerPref1 to PlayerPref19 is found by name in the assembly holding Traffic
        // and entered once by the same bus.
        for (int n = 1; n <= 19; n++)
            Enter(Body("T").AddComponent(typeof(Traffic).Assembly.GetType("PlayerPref" + n)).gameObject, bus);
        Equal(19, Events());
        // Range(2, 19) yields 19 keys, Lock2 through Lock20, each expected to hold 1.
        All(Enumerable.Range(2, 19), n => Equal(1, PlayerPrefs.GetInt("Lock" + n)));
    }

    [Fact]
    public void P7_DamageEndsTheRunOnTheThirdHit()
    {
        Reset();
        Ads();
        GameObject bus = Body();
        var health = Make<CheckHealth>();
        var wall = Make<GameOverCollider>();
        health.GameOver.SetActive(false); wall.GameOver.SetActive(false);
        Frame();
        Enter(health.gameObject, bus);
        // After two hits the bar fill is 0.2 to three places, and the run still goes on.
        Enter(health.gameObject, bus); Equal(0.2f, health.Health.fillAmount, 3);
        True(Off(health.GameOver) && On(health.TCol) && Driven(health.Bus));
        Enter(health.gameObject, bus);
        True(On(health.GameOver) && Off(health.TCol) && Frozen(health.Bus) && !Driven(health.Bus));
        // The logged line comes between 0.1 and 0.2 seconds after game over.
        Run(0.1f); Equal(0, Events());
        Run(0.1f); Equal(1, Events());
        // A single entry into the wall ends the run, and a second logged line follows within 0.2
        // s.
        Enter(wall.gameObject, bus);
        True(On(wall.GameOver) && AudioListener.pause && Frozen(wall.Bus) && !Driven(wall.Bus));
        Run(0.2f); Equal(2, Events());
        Empty(Errors);
    }

    [Fact]
    public void P8_TimerCountsDownAndEndsTheRunOnce()
    {
        Reset();
        Ads();
        // With 61 seconds, the text reads 01:01 at 1.1 s and 01:00 at 2.1 s. At 62.9 s the player
        // and bus are still active, and by 64.9 s they are gone with GameOver1 shown and only one
        // event logged.
        var timer = Make<GameTime>(s => s.Seconds = 61);
        timer.GameOver1.SetActive(false);
        Run(1.1f); Equal("01:01", timer.TimeR.text);
        Run(1); Equal("01:00", timer.TimeR.text);
        Run(60.8f); True(On(timer.PlayerObject, timer.Bus));
        Run(2); True(Off(timer.PlayerObject, timer.Bus, timer.RCC_Camera) && On(timer.GameOver1));
        Equal(1, Events());
        Empty(Errors);
    }

    [Fact]
    public void P9_TrafficLights()
    {
        Reset();
        var a = Make<TrafficRules>();
        var b = Make<TrafficRules2>();
        // Every field object of both lights except those named T1 is hidden, so any light seen on
        // later was switched on by the scripts.
        foreach (GameObject g in Fields(a).Concat(Fields(b)).Where(g => g.name != "T1")) g.SetActive(false);
        // For light a, red shows at 2.9 s, yellow at 3.4 s and green with L at 4.4 s. At 10.4 s T2
        // replaces T1, and the loop then runs 50 frames of 0.03 s and 100 of 0.02 s, 3.5 s in all.
        Run(2.9f); True(On(a.Red, a.RedCollider, b.Red) && Off(a.Yellow));
        Run(0.5f); True(On(a.Yellow, b.Yellow) && Off(a.Red, a.RedCollider, a.Green));
        Run(1); True(On(a.Green, a.L, b.Green) && Off(a.Yellow, b.Yellow));
        Run(6); True(On(a.T2, b.T2) && Off(a.T1, b.T1));
        // Red stays once the cycle is over, on a device's uneven frames too.
        for (int i = 0; i < 150; i++) { Frame(i % 3 == 0 ? 0.03f : 0.02f); True(On(a.Red, a.RedCollider, b.Red, b.RedCollider) && Off(a.Green, b.Green)); }
        var y = Make<TrafficRulesY>();
        y.Green.SetActive(false);
        Run(1.1f); True(On(y.Green) && Off(y.Yellow));
        var g2 = Make<TrafficRulesG>();
        // y's yellow is forced on and green off, so the next check shows y's lights unchanged
        // while g2 turns green.
        g2.Red.SetActive(false); g2.Green.SetActive(false); y.Yellow.SetActive(true); y.Green.SetActive(false);
        Run(1.1f); True(On(g2.Green, y.Yellow) && Off(g2.Yellow, g2.Red, y.Green));
        // g2 turns red with its collider five seconds after going green.
        Run(5); True(On(g2.Red, g2.RedCollider) && Off(g2.Green));
        var button = Make<TrafficRulesButton>();
        // The bus is made kinematic first so the call is seen to release it.
        button.Bus.GetComponent<Rigidbody>().isKinematic = true;
        button.TrafficLight(); True(!Frozen(button.Bus) && Off(button.thisPannel));
        var off = Make<ColliderOffWhenEnter>();
        // Each field object got a BoxCollider from Parts, and every one must be disabled after a
        // single entry.
        Enter(off.gameObject, Body()); All(Fields(off), r => False(r.GetComponent<BoxCollider>().enabled));
        Empty(Errors);
    }

    [Fact]
    public void P10_TrafficWaitsForTheBus()
    {
        Reset();
        RestartCode.Cam = true;
        GameObject bus = Body();
        var control = Make<BusControl>();
        var stop = Make<StopTraffic>();
        // Traffic counts as moving only when every field object has both its spline and Animator
        // enabled.
        Func<MonoBehaviour, bool> moving = s => Fields(s).All(g => g.GetComponent<CurvySpline>().enabled && g.GetComponent<Animator>().enabled);
        Frame();
        Enter(control.gameObject, bus); False(moving(control));
        Exit(control.gameObject, bus); True(moving(control));
        // Staying in StopTraffic clears the static Cam and halts the traffic.
        Stay(stop.gameObject, bus); False(RestartCode.Cam || moving(stop));
        // After MessageOff, a further Stay sets Cam back to true.
        stop.MessageOff();
        Stay(stop.gameObject, bus); True(RestartCode.Cam);
        Exit(stop.gameObject, bus);
        // After the bus leaves, traffic stays stopped at 4.9 s and is moving again by 5.1 s.
        Run(4.9f); False(moving(stop));
        Run(0.2f); True(moving(stop));
        Empty(Errors);
    }

    [Fact]
    public void P11_WaypointArrowRunsToTheLastPoint()
    {
        Reset();
        var root = new GameObject().AddComponent<PointCollection>();
        // The points become children of root and carry PointCollission, and the third stays at the
        // origin.
        GameObject[] points = root.Points = new[] { Body(), Body(), Body() };
        foreach (GameObject p in points) { p.AddComponent<PointCollission>(); p.transform.SetParent(root.transform); }
        // Seen from the arrow at the origin, point 0 lies straight ahead on z and point 1 on x,
        // matching the two forward checks.
        points[0].transform.position = new Vector3(0, 0, 10);
        points[1].transform.position = new Vector3(10, 0, 0);
        Transform arrow = new GameObject().AddComponent<ArrowRotation>().transform;
        Frame(); True(On(points[0]) && Off(points[1], points[2]));
        Equal(1f, arrow.forward.z, 3);
        // Entering the active point hides it and shows the next one.
        Enter(points[0], Body()); True(On(points[1]) && Off(points[0], points[2]));
        Frame(); Equal(1f, arrow.forward.x, 3);
        // Entering the last two leaves every point hidden and the static arrow reference null.
        Enter(points[1], Body()); Enter(points[2], Body()); True(Off(points));
        Null(PointCollection.ArrowRotationGameObject);
        Empty(Errors);
    }

    [Fact]
    public void P12_Scenery()
    {
        Reset();
        GameObject bus = Body();
        MonoBehaviour[] shows = { Make<Env1>(), Make<CheckTrigger1>(), Make<StonesActive>(), Make<ActiveBus>(), Make<BusEnv1Start>() };
        var keep = Make<DestroyEnv1>();
        MonoBehaviour[] hides = { keep, Make<snowJungle>(), Make<JungleTrackOff>() };
        // The fields of the showing scripts start hidden, so entry alone must turn them on.
        foreach (GameObject g in shows.SelectMany(Fields)) g.SetActive(false);
        var skyOn = Make<SkyON>();
        var gate = Make<GateOpenClose>();
        var prompt = Make<PickPassengers>();
        var sky = Make<Sky1>();
        Renderer wall = Make<LightWall>().gameObject.AddComponent<Renderer>();
        Press(KeyCode.L);
        Frame(); Same(skyOn.city, RenderSettings.skybox);
        // The expected emission is white scaled by the gamma-space value of 4.
        Equal(Color.white * Mathf.LinearToGammaSpace(4f), wall.material.GetColor("_EmissionColor"));
        foreach (MonoBehaviour s in shows.Concat(hides).Append(sky)) Enter(s.gameObject, bus);
        True(On(shows.SelectMany(Fields).Append(keep.Env1).ToArray()));
        // DestroyEnv1's Env1 is the one field of the hiding scripts expected to stay on.
        True(Off(hides.SelectMany(Fields).Where(g => g != keep.Env1).ToArray()));
        Same(sky.city, RenderSettings.skybox);
        Enter(gate.gameObject, bus); True(Playing(gate.Gate, "GateOpen"));
        Exit(gate.gameObject, bus); True(Playing(gate.Gate, "GateClose"));
        prompt.PickPassengersText.SetActive(false);
        Stay(prompt.gameObject, bus); True(On(prompt.PickPassengersText));
        Exit(prompt.gameObject, bus); True(Off(prompt.PickPassengersText));
        Empty(Errors);
    }

    [Fact]
    public void P13_StartPositions()
    {
        Reset();
        // Level1BusPosition to Level15BusPosition are found by name, each added to its own object
        // and wired, and its Bus field read as a Transform.
        Transform[] buses = Enumerable.Range(1, 15).Select(n => typeof(Traffic).Assembly.GetType($"Level{n}BusPosition"))
            .Select(t => (Transform)t.GetField("Bus").GetValue(Wire((MonoBehaviour)new GameObject().AddComponent(t)))).ToArray();
        var camera = Wire(new GameObject("C").AddComponent<CameraPosition>());
        Frame(); Equal(new Vector3(1940.441f, 2697.2f, -962.202f), buses[0].position);
        Equal(Quaternion.Euler(0, 90, 0), buses[0].rotation);
        // All 15 buses get different start positions.
        Equal(15, buses.Select(b => b.position).Distinct().Count());
        Equal(new Vector3(7f, 0.75f, 0f), camera.Camera.position);
    }

    [Fact]
    public void P14_MovingParts()
    {
        Reset();
        var move = new GameObject().AddComponent<BusMove>();
        var spin = new GameObject().AddComponent<T_Rotation>();
        var tyre = new GameObject().AddComponent<TyreR2>();
        var copy = Wire(new GameObject().AddComponent<TyresRotation>());
        copy.Wheel.transform.rotation = Quaternion.Euler(10, 20, 30);
        var walker = new GameObject().AddComponent<Traffic>();
        walker.transform.rotation = Quaternion.Euler(0, 90, 0);
        // After one second, BusMove is at x 150 and T_Rotation at z 210 degrees. The walker,
        // turned 90 degrees, has moved 1.5 along x, and the copy matches the wheel's rotation.
        Run(1); Equal(150f, move.transform.position.x, 2);
        Equal(210f, spin.transform.rotation.eulerAngles.z, 1);
        Equal(1.5f, walker.transform.position.x, 3);
        Equal(copy.Wheel.transform.rotation, copy.transform.rotation);
        walker.enabled = false;
        // Disabled, the walker stays at x 1.5 through the next second.
        Run(1); Equal(1.5f, walker.transform.position.x, 3);
        // Forward vectors are compared instead of angles because one rotation can have several
        // Euler forms. After two seconds the tyre faces as if turned 200 degrees about x.
        Equal(Quaternion.Euler(200, 0, 0) * Vector3.forward, tyre.transform.forward, (u, v) => (u - v).magnitude < 1e-4);
    }

    [Fact]
    public void OtherTagsAreIgnored()
    {
        Reset();
        var pick = Make<TriggerPick>();
        var stop = Make<StopTraffic>();
        pick.PickButton.SetActive(false);
        GameObject man = Body("Human1");
        // A Human1 body touches four kinds of trigger, and none may react.
        foreach (GameObject t in new[] { pick.gameObject, stop.gameObject, Make<LevelComplete>().gameObject, Body("T").AddComponent<PlayerPref1>().gameObject })
            Enter(t, man);
        Stay(stop.gameObject, man);
        True(Off(pick.PickButton) && stop.Traffic.GetComponent<CurvySpline>().enabled);
        // No P score and no Lock2 unlock may have been written.
        False(PlayerPrefs.HasKey("P") || PlayerPrefs.HasKey("Lock2"));
        Empty(Errors);
    }
}
