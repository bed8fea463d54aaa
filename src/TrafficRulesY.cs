using UnityEngine;

public class TrafficRulesY: MonoBehaviour {
public GameObject Yellow,Green;
/// <summary>
/// Shared with TrafficRulesG, which clears it.
/// </summary>
public static bool Y;
// Use this for initialization
void Start () {
		Y =true;
}

// Update is called once per frame
void Update () {
		// Each frame queues a check 1 second later that swaps yellow for green while Y holds.
		Invoke ("t1",1f);
}
void t1()
{
		if (Y){
			Yellow.SetActive (false);
			Green.SetActive(true);
		}
}
}
