using UnityEngine;

public class TrafficRules: MonoBehaviour {
public GameObject Red,RedCollider,Yellow,Green,T1,T2,L;
 bool Y ;

	// Use this for initialization
	void Start () {
		Y = true;
	Red.SetActive (true);
	RedCollider.SetActive (true);
		// One cycle from the start: yellow after 3 seconds.
		Invoke ("t1",3f);
}
	// Update is called once per frame
	void Update () {
}
	/// <summary>
	/// Red off, yellow on, then green after 1 second.
	/// </summary>
	void t1()
    {
	Red.SetActive (false);
	RedCollider.SetActive (false);
    // Y stops yellow being shown again between the green and the next red.
    if (Y){
   	   Yellow.SetActive (true);
   	}
  	Invoke ("t2",1f);

}
void t2()
{
		Y = false;
		Yellow.SetActive (false);
		Green.SetActive (true);
		L.SetActive (true);
		// Green lasts 6 seconds before red returns.
		Invoke ("t3",6f);
}
void t3(){
		Green.SetActive (false);
		Y = true;
		T2.SetActive (true);
	Red.SetActive (true);
		RedCollider.SetActive (true);
		// Ends the cycle by swapping T1 off for T2.
		this.T1.SetActive (false);

	}

}
