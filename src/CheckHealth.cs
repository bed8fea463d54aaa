/*
 * Each Player-tagged entry takes 0.4 off a health bar that starts full. When the bar is empty, the
 * bus is stopped, the game-over panel is shown, and ads follow 0.2 s later.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckHealth : MonoBehaviour {
	public GameObject Bus,TCol;
	public GameObject GameOver;
	public Image Health;
	private bool Ads;
	// Use this for initialization
	void Start () {
		Ads = true;
		Health.fillAmount=1f;

	}
	
	private void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {
			Health.fillAmount-=0.4f;

			// fillAmount clamps to 0..1, so hits go 1, 0.6, 0.2, then 0 on the third, and this
			// exact test holds.
			if (Health.fillAmount == 0) {
				Bus.GetComponent<RCCCarControllerV2>().enabled=false;
				Bus.GetComponent<Rigidbody>().isKinematic=true;
				// Time is forced to 1 so that the 0.2 s Invoke of T1 can elapse.
				Time.timeScale=1f;
				TCol.SetActive(false);
				GameOver.SetActive(true);
                Invoke("T1", 0.2f);
            }

		}
	}
    void T1()
    {

        GambitAdsManager.Instance.UnityAdmob();
        GambitAdsManager.Instance.ShowLargeAdmobBanner();

    }
}
