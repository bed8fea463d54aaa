// The start: does the engine's part for one short run of the game. It builds the "Environment"
// scene's few objects, loads it and plays level 1 to the finish, then goes on to level 2, printing
// what a player would see at each step. Exits 1 when a step does not give its result.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Keeps the built scene's objects in static fields so Main can drive and check them between
/// frames; a scene load runs BuildEnvironment again, which replaces every one of these references.
/// </summary>
static class Program
{
    static GameObject[] levels;
    static GameObject bus, finish, completePanel, levelPanel;
    static LevelSelection levelButtons;
    static LevelPannelScrpt levelPanelScript;
    static NextCode next;
    static Text credits;
    /// <summary>
    /// Counts steps whose check was false, and so decides the exit code.
    /// </summary>
    static int failures;

    static int Main()
    {
        // Reset also empties Engine.Scenes, so the builder must be registered after it, never
        // before.
        Engine.Reset();
        Engine.Scenes["Environment"] = BuildEnvironment;
        SceneManager.LoadScene("Environment");
        // Run(0.1f) makes 5 frames of 0.02 s; Engine builds a scene at the end of a frame, and the
        // new scripts get Awake and Start in the next one.
        Engine.Run(0.1f);
        Step("scene loaded: level selection shown", ActiveLevel() == 0);

        levelButtons.SelectLevel(1);
        // 3.1 s is ceil(3.1 / 0.02) = 155 frames, to cover the wait before the chosen level
        // appears.
        Engine.Run(3.1f);
        Step("tap level 1, after the loading: level " + ActiveLevel() + " on", ActiveLevel() == 1);

        levelPanelScript.Next();
        Engine.Frame();
        Step("tap Next on the level panel: bus and controls " + (BusDrivable() ? "on" : "off"),
            BusDrivable() && !levelPanel.activeSelf);

        // Sends OnTriggerEnter to the finish's scripts with the bus's collider; Engine delivers it
        // only when both objects have an enabled collider, hence the BoxColliders in
        // BuildEnvironment.
        Engine.Enter(finish, bus);
        Engine.Run(1.1f);
        Step("bus reaches the finish: credits " + credits.text + ", complete panel "
            + (completePanel.activeSelf ? "shown" : "hidden"), credits.text == "120" && completePanel.activeSelf);

        Engine.Run(1.2f);
        next.N1();
        Engine.Run(0.2f);
        // By now the scene has been rebuilt, so credits and levels are the fresh objects from
        // BuildEnvironment; the check asks that the credits still read 120 and that level 2 is on.
        Step("tap Next: scene reloaded, level " + ActiveLevel() + " on, credits " + credits.text,
            ActiveLevel() == 2 && credits.text == "120");

        Console.WriteLine(failures == 0 ? "run complete" : failures + " step(s) failed");
        return failures == 0 ? 0 : 1;
    }

    /// <summary>
    /// A failed step is counted but does not stop the run, so later steps still print.
    /// </summary>
    static void Step(string seen, bool ok)
    {
        Console.WriteLine((ok ? "ok   " : "FAIL ") + seen);
        if (!ok) failures++;
    }

    /// <summary>
    /// Gives the 1-based number of the single active level, or 0 when none or several are active;
    /// with only levels[1] active it gives 2.
    /// </summary>
    static int ActiveLevel() => levels.Count(l => l.activeSelf) == 1 ? Array.FindIndex(levels, l => l.activeSelf) + 1 : 0;

    /// <summary>
    /// All four must hold, and BuildEnvironment starts each of them off: controller disabled, body
    /// kinematic, Gas inactive and its Image hidden.
    /// </summary>
    static bool BusDrivable() =>
        bus.GetComponent<RCCCarControllerV2>().enabled && !bus.GetComponent<Rigidbody>().isKinematic
        && levelPanelScript.Gas.activeSelf && levelPanelScript.Gas.GetComponent<Image>().enabled;

    // The scene: only the objects this run needs, wired as the scene would wire them.
    static void BuildEnvironment()
    {
        Engine.Wire(new GameObject("AdsManager").AddComponent<GambitAdsManager>()).unityID = "game-id";

        // Twenty inactive level objects; index n-1 is level n.
        levels = Enumerable.Range(1, 20).Select(n => new GameObject("Level" + n)).ToArray();
        foreach (GameObject level in levels) level.SetActive(false);
        var levelsObject = new GameObject("Levels");
        var levelsScript = levelsObject.AddComponent<Levels>();
        var restart = levelsObject.AddComponent<RestartCode>();
        next = new GameObject("Next").AddComponent<NextCode>();
        // Levels, RestartCode and NextCode each have twenty public fields named by number, set
        // here by reflection so all three point at the same level objects.
        for (int n = 1; n <= 20; n++)
        {
            typeof(Levels).GetField("Level" + n).SetValue(levelsScript, levels[n - 1]);
            typeof(RestartCode).GetField("Lev" + n).SetValue(restart, levels[n - 1]);
            typeof(NextCode).GetField("Lev" + n).SetValue(next, levels[n - 1]);
        }
        // Set before Wire, which fills only null fields, so this object is kept.
        levelsScript.Level = new GameObject("LevelSelection");
        levelButtons = levelsScript.Level.AddComponent<LevelSelection>();
        // Wire runs first so that the fields it creates, such as RccMainCamera, exist before they
        // are copied to restart and next.
        Engine.Wire(levelsScript);

        var music = new GameObject("Music_AudioListener");
        music.AddComponent<AudioListener>();
        var cameraListener = new GameObject("RccCamera_AudioListener");
        // Only the music listener starts enabled.
        cameraListener.AddComponent<AudioListener>().enabled = false;
        restart.RccMainCamera = levelsScript.RccMainCamera;
        restart.DLight = levelsScript.DirectionLight;
        restart.AudioListener1 = music;
        restart.AudioListener2 = cameraListener;

        bus = new GameObject("Bus") { tag = "Player" };
        bus.AddComponent<BoxCollider>();
        bus.AddComponent<Rigidbody>().isKinematic = true;
        bus.AddComponent<RCCCarControllerV2>().enabled = false;

        levelPanel = new GameObject("LevelPannel");
        Engine.Wire(levelPanel.AddComponent<LevelPannel>());
        levelPanelScript = levelPanel.AddComponent<LevelPannelScrpt>();
        levelPanelScript.Bus = bus;
        levelPanelScript.LevelPannel = levelPanel;
        levelPanelScript.LevelSound = new GameObject("LevelSound");
        levelPanelScript.LevelSound.AddComponent<AudioSource>().enabled = false;
        // Gas, Right, Left and HandBrake are null until this Wire creates them, so the loop below
        // can then give each one an Image.
        Engine.Wire(levelPanelScript);
        foreach (GameObject button in new[] { levelPanelScript.Gas, levelPanelScript.Right, levelPanelScript.Left, levelPanelScript.HandBrake })
        {
            button.AddComponent<Image>().enabled = false;
            button.SetActive(false);
        }

        finish = new GameObject("Finish");
        finish.AddComponent<BoxCollider>();
        var complete = finish.AddComponent<LevelComplete>();
        // Copies each GameObject field of the panel script into the LevelComplete field of the
        // same name, if there is one, so both scripts share one bus, buttons and panels; ?. skips
        // names that LevelComplete lacks.
        foreach (var field in typeof(LevelPannelScrpt).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            typeof(LevelComplete).GetField(field.Name)?.SetValue(complete, field.GetValue(levelPanelScript));
        complete.Level = levels[0];
        // Wired after the copy, so only the fields still null get new objects.
        Engine.Wire(complete);
        completePanel = complete.LevelCompletePannel;
        // Hidden until the finish is reached; step 4 expects it shown.
        completePanel.SetActive(false);

        next.Levels = levelsObject;
        next.Music_AudioListener = music;
        next.RccCamera_AudioListener = cameraListener;
        next.Bus = bus;
        next.LevelCompletePannel = completePanel;
        next.RccMainCamera = levelsScript.RccMainCamera;
        Engine.Wire(next);

        // Keeps the Text that Wire creates for GFullScore; the steps read the credits from it.
        credits = Engine.Wire(new GameObject("Score").AddComponent<TScoreScript>()).GFullScore;
    }
}
