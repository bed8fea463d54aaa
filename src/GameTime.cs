/*
 * Runs the level countdown shown in TimeR and ends the run when it expires. Update adds frame time
 * to at. Each time at reaches one second while the static timestop is true, Seconds is shown as
 * MM:SS and then decremented. At -2 the player and bus are hidden and frozen, the camera is turned
 * off, game over is shown and ads follow after 0.2 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameTime : MonoBehaviour
{
    private bool Ads;
    public GameObject PlayerObject;
    public GameObject Bus;
    public GameObject RCC_Camera;
    public Text TimeR;
    public static bool timestop;
    public GameObject GameOver1;
    public int Seconds = 5;
    public float at;
    private float differences;
    public bool showgui;
    private bool OnlyOnce;
    void Start()
    {
        Ads = true;
        OnlyOnce = true;
        Time.timeScale = 1;
        timestop = true;
    }
    void Update()
    {
        at += Time.deltaTime;
        if (at >= 1.0f && timestop)
        {

            // Formatting happens before the decrement. With Seconds = 5 the label reads 00:05
            // first and 00:-01 last, because (-1).ToString("D2") is -01; the next decrement makes
            // Seconds -2.
            TimeR.text = formateTime();
            Seconds--;
            at = 0;
        }

        // Seconds stays at -2 for a whole second of frames, so OnlyOnce limits this block to a
        // single run.
        if (Seconds == -2 && OnlyOnce)
        {
            PlayerObject.SetActive(false);
            PlayerObject.GetComponent<RCCCarControllerV2>().enabled = false;
            PlayerObject.GetComponent<Rigidbody>().isKinematic = true;

            Bus.SetActive(false);
            RCC_Camera.SetActive(false);
            GameOver1.SetActive(true);

            Invoke("T1", 0.2f);
            OnlyOnce = false;

        }
    }
    string formateTime()
    {
        // Integer division and remainder split the count; for example, 75 becomes 01:15.
        int minutes = Seconds / 60;
        int seconds = Seconds % 60;
        return minutes.ToString("D2") + ":" + seconds.ToString("D2");

    }
    void T1()
    {
        GambitAdsManager.Instance.UnityAdmob();
        GambitAdsManager.Instance.ShowLargeAdmobBanner();
    }

}
