using UnityEngine;

/// <summary>
/// Spins around x at 200 degrees per second until t1 first runs, about one second after start.
/// </summary>
public class TyreR2 : MonoBehaviour {

public static bool t;


// Use this for initialization
	void Start () {
		t = true;
	
	}
	
	// Update is called once per frame
	void Update () {


// This is queued every frame, but the earliest call clears the static t for all instances.
Invoke("t1",1);

if(t){
 transform.Rotate(200 * Time.deltaTime, 0, 0);
}
	}

void t1(){
t = false;
}

}
