using UnityEngine;

public class f1 : MonoBehaviour {
	public GameObject F;
	// Use this for initialization
	void Start () {
		// Hides F when this object starts.
		F.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
