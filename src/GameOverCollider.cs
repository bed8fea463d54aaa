/*
 * Ends the run when a Player-tagged collider enters this trigger. It pauses all audio, freezes the
 * bus, shows the game-over object and, 0.2 seconds later, asks GambitAdsManager for a large
 * banner.
 */
using UnityEngine;

public class GameOverCollider : MonoBehaviour
{

    public GameObject Bus;
    public GameObject GameOver;
    private bool Ads;
    void Start()
    {

        Ads = true;

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            AudioListener.pause = true;
            Bus.GetComponent<RCCCarControllerV2>().enabled = false;
            Bus.GetComponent<Rigidbody>().isKinematic = true;

            GameOver.SetActive(true);
            Invoke("T1", 0.2f);
        }

    }
    void T1()
    {
        GambitAdsManager.Instance.UnityAdmob();
        GambitAdsManager.Instance.ShowLargeAdmobBanner();
    }

}
