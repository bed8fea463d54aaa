/*
 * Sets the scene's layout from the integer saved under the PlayerPrefs key "Level". On every frame
 * where that value is 1 to 20, it activates DLight, disables AudioListener1's listener, enables
 * AudioListener2's listener and sets global volume to full. It also leaves exactly one of twenty
 * Lev objects active and activates RccMainCamera when the shared Cam flag allows. Start raises Cam
 * once, and Update reapplies the same state every frame, so other objects' changes to these
 * references are undone on the next frame. Stored values outside 1 to 20 make Update change
 * nothing.
 */
using UnityEngine;

public class RestartCode : MonoBehaviour
{
    /// <summary>
    /// Only ever switched on by this script, never off; each matching block activates it only while
    /// Cam is true.
    /// </summary>
    public GameObject RccMainCamera;
    /// <summary>
    /// Set active on every frame in which the stored level is 1 to 20, regardless of Cam.
    /// </summary>
    public GameObject DLight;
    /// <summary>
    /// Must carry an AudioListener component; every matching block disables it, and a missing
    /// component makes the access throw, ending that frame's Update before any Lev object is
    /// switched.
    /// </summary>
    public GameObject AudioListener1;
    /// <summary>
    /// Must also carry an AudioListener; it is enabled right after AudioListener1's is disabled, so
    /// of these two only this one is left listening, matching Unity's expectation of a single
    /// active listener.
    /// </summary>
    public GameObject AudioListener2;
    /// <summary>
    /// All twenty must be assigned: each matching block calls SetActive on every one of them, so
    /// one empty slot throws even when a different level is selected. LevN is the object shown when
    /// the stored level equals N.
    /// </summary>
    public GameObject Lev1, Lev2, Lev3, Lev4, Lev5, Lev6, Lev7, Lev8, Lev9, Lev10, Lev11, Lev12, Lev13, Lev14, Lev15, Lev16, Lev17, Lev18, Lev19, Lev20;
    /// <summary>
    /// Static, so one value is shared by every RestartCode instance and keeps its value across
    /// scene loads. While false, the blocks neither activate nor deactivate RccMainCamera, leaving
    /// it in whatever state it already had.
    /// </summary>
    public static bool Cam;

    /// <summary>
    /// Runs once before this component's first Update, so the first frame already sees Cam as true;
    /// any false value left from earlier, for instance from a previous scene, is overwritten here.
    /// </summary>
    void Start()
    {
        // Every instance writes the same value in its Start, so with several RestartCode objects
        // the order in which they start makes no difference.
        Cam = true;
    }
    /// <summary>
    /// Each of the twenty tests calls PlayerPrefs.GetInt again, but nothing inside the blocks
    /// writes to PlayerPrefs, so all reads in one frame return the same value and at most one block
    /// runs. A missing key reads as 0, which matches no test.
    /// </summary>
    void Update()
    {
        // Example: stored 1 matches here, and Lev1 ends active with Lev2 to Lev20 inactive; the
        // nineteen later tests are still evaluated and all fail.
        if (PlayerPrefs.GetInt("Level") == 1)
        {
            // Because this repeats every frame, if some other object disables RccMainCamera while
            // Cam stays true, it is enabled again on the next run of this Update.
            if (Cam) { RccMainCamera.SetActive(true); }
            // Also reasserted each frame, so turning DLight off elsewhere lasts only until this
            // Update runs again.
            DLight.SetActive(true);

            // Both components are fetched with GetComponent on every frame rather than cached, so
            // replacing either component at run time is picked up on the next frame.
            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            // AudioListener.volume is a global static, not a property of either component above,
            // so this sets the master volume for all audio to full each frame and overrides any
            // lower value set elsewhere.
            AudioListener.volume = 1;

            // The fields are already GameObjects, so .gameObject returns the same object. The
            // twenty calls make the shown object exclusive: whatever was active before, after this
            // block only Lev1 of the twenty is on.
            Lev1.gameObject.SetActive(true);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
            
        }
        // Stored 2 fails the test above (2 ≠ 1) and matches here; after Lev2 is shown, the
        // eighteen tests below still run and each fails.
        if (PlayerPrefs.GetInt("Level") == 2)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            // If AudioListener1 lacks the component, this line throws and Lev2 is not shown this
            // frame, even though the camera and light steps above have already run.
            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            // The only true argument in this block; which LevN receives true here decides the
            // object tied to level 2.
            Lev2.gameObject.SetActive(true);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // Switching the stored value from 2 to 3 between frames takes effect on the next Update:
        // block 2 is no longer entered, and this block hides Lev2 and shows Lev3.
        if (PlayerPrefs.GetInt("Level") == 3)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(true);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // If the key changes to a value outside 1 to 20 after this block has run, no block is
        // entered any more and Lev4 stays shown, since nothing turns it off.
        if (PlayerPrefs.GetInt("Level") == 4)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(true);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // The camera, light, listener and volume steps are copied into each of the twenty blocks,
        // so an edit to them here affects only level 5.
        if (PlayerPrefs.GetInt("Level") == 5)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(true);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // Comparisons use integer equality only; values such as 0, 21 or -6 match neither this
        // test nor any other and leave every referenced object as it was.
        if (PlayerPrefs.GetInt("Level") == 6)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            // Stays at 1 on every frame that stored level 6 is read; no block in this Update
            // writes any other volume.
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(true);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // Worked case, stored 7: tests 1 to 6 fail, this block makes two listener writes, one
        // volume write and twenty SetActive calls with only Lev7 receiving true, and tests 8 to 20
        // fail.
        if (PlayerPrefs.GetInt("Level") == 7)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(true);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // While the stored value stays 8, this block reruns every frame, repeating all its calls
        // even though the objects already hold the requested states.
        if (PlayerPrefs.GetInt("Level") == 8)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(true);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // Within the block the Lev calls run in index order, so Lev9 is activated after Lev1 to
        // Lev8 are turned off and before Lev10 to Lev20 are.
        if (PlayerPrefs.GetInt("Level") == 9)
        {
            // Cam is read here on each frame, not cached, so a change to it made before this
            // Update runs takes effect in the same frame.
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(true);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // The test is on the integer, so stored 10 does not also satisfy the level 1 test above;
        // only this block runs.
        if (PlayerPrefs.GetInt("Level") == 10)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(true);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // With Cam false, this block still sets DLight, both listeners, the volume and the twenty
        // Lev objects; only the RccMainCamera step is skipped.
        if (PlayerPrefs.GetInt("Level") == 11)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(true);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // An unassigned reference stops the block at the call that reaches it: for stored 12 with
        // Lev15 empty, Lev1 to Lev14 are already set, including Lev12 shown, but Lev15 to Lev20
        // are not changed that frame.
        if (PlayerPrefs.GetInt("Level") == 12)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(true);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // Stored 13: Lev13 is the only one of the twenty left active; the twelve objects before it
        // and the seven after it are set inactive.
        if (PlayerPrefs.GetInt("Level") == 13)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(true);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // Stored 14 reaches this block after thirteen failed tests and is followed by six more;
        // each of them reads the key again.
        if (PlayerPrefs.GetInt("Level") == 14)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(true);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // Stored 15 yields the same two listener states as any other level from 1 to 20, since
        // each block assigns them identically.
        if (PlayerPrefs.GetInt("Level") == 15)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(true);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // Stored 16: if RccMainCamera was left inactive while Cam was false, setting Cam back to
        // true makes this block enable it on the next frame.
        if (PlayerPrefs.GetInt("Level") == 16)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(true);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // Stored 17: Lev17 is shown and the other nineteen are hidden; calling SetActive(false) on
        // an object that is already inactive leaves it inactive.
        if (PlayerPrefs.GetInt("Level") == 17)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(true);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // Stored 18: two tests remain below this block, for 19 and 20, and both fail in the same
        // frame.
        if (PlayerPrefs.GetInt("Level") == 18)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(true);
            Lev19.gameObject.SetActive(false);
            Lev20.gameObject.SetActive(false);
        }
        // Stored 19: Lev19 is switched on just before Lev20 is switched off, so its shown object
        // is second to last in the call order.
        if (PlayerPrefs.GetInt("Level") == 19)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(true);
            Lev20.gameObject.SetActive(false);
        }
        // Highest value handled; here the single true argument is the last of the twenty calls, so
        // Lev20 is enabled after every other level object has been turned off.
        if (PlayerPrefs.GetInt("Level") == 20)
        {
            if (Cam) { RccMainCamera.SetActive(true); }
            DLight.SetActive(true);

            AudioListener1.GetComponent<AudioListener>().enabled = false;
            AudioListener2.GetComponent<AudioListener>().enabled = true;
            AudioListener.volume = 1;

            Lev1.gameObject.SetActive(false);
            Lev2.gameObject.SetActive(false);
            Lev3.gameObject.SetActive(false);
            Lev4.gameObject.SetActive(false);
            Lev5.gameObject.SetActive(false);
            Lev6.gameObject.SetActive(false);
            Lev7.gameObject.SetActive(false);
            Lev8.gameObject.SetActive(false);
            Lev9.gameObject.SetActive(false);
            Lev10.gameObject.SetActive(false);
            Lev11.gameObject.SetActive(false);
            Lev12.gameObject.SetActive(false);
            Lev13.gameObject.SetActive(false);
            Lev14.gameObject.SetActive(false);
            Lev15.gameObject.SetActive(false);
            Lev16.gameObject.SetActive(false);
            Lev17.gameObject.SetActive(false);
            Lev18.gameObject.SetActive(false);
            Lev19.gameObject.SetActive(false);
            // Last statement of Update; after it, every referenced object matches stored level 20,
            // except RccMainCamera when Cam is false.
            Lev20.gameObject.SetActive(true);
        }
    }
}
