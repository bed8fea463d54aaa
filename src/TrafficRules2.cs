using UnityEngine;

public class TrafficRules2: MonoBehaviour {
public GameObject Red,RedCollider,Yellow,Green,T1,T2;
 bool Y ;

	// Use this for initialization
	void Start () {
		Y = true;
	Red.SetActive (true);
	RedCollider.SetActive (true);
		// One cycle from the start, same as in TrafficRules.
		Invoke ("t1",3f);
}
	// Update is called once per frame
	void Update () {
	
}
	void t1()
    {
	Red.SetActive (false);
	RedCollider.SetActive (false);
    if (Y){
   	   Yellow.SetActive (true);
   	}
  	Invoke ("t2",1f);

}
/// <summary>
/// Same cycle without the extra L object.
/// </summary>
void t2()
{
		Y = false;
		Yellow.SetActive (false);
		Green.SetActive (true);
		Invoke ("t3",6f);
}
void t3(){
		Green.SetActive (false);
		Y = true;
		T2.SetActive (true);
	Red.SetActive (true);
		RedCollider.SetActive (true);
		this.T1.SetActive (false);

	}

}
