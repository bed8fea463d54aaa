using UnityEngine;

/// <summary>
/// Activates Env1 once when this object starts, whatever state the scene saved it in.
/// </summary>
public class BusEnv1Start : MonoBehaviour {
    public GameObject Env1;
    // Use this for initialization
    void Start()
    {
        Env1.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
