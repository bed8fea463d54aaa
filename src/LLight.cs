/*
 * Each call to Left flips the paired left and right objects between two states, and count records
 * which state the next call applies.
 */
using UnityEngine;

public class LLight : MonoBehaviour
{
	public GameObject RightLight;
	public GameObject LeftLight;
	
	public GameObject R1;
	public GameObject L1;
	
	public GameObject R2;
	public GameObject L2;
	
	public GameObject R3;
	public GameObject L3;
	
	public GameObject R4;
	public GameObject L4;
	
	public GameObject R5;
	public GameObject L5;
	
	/// <summary>
	/// Starts at 0, and Left moves it between 0 and 1, so calls alternate: switch the left set on,
	/// then switch everything off.
	/// </summary>
	int count;
	
	public void Left ()
	{	
		if (count == 0) {
			RightLight.SetActive (false);
			LeftLight.SetActive (true);
			
			L1.SetActive (true);
			R1.SetActive (false);
			
			L2.SetActive (true);
			R2.SetActive (false);
			
			L3.SetActive (true);
			R3.SetActive (false);
			
			L4.SetActive (true);
			R4.SetActive (false);
			
			L5.SetActive (true);
			R5.SetActive (false);
			
			count += 1;
		} else if (count == 1) {
			// Every object, left and right, ends up inactive.
			RightLight.SetActive (false);
			LeftLight.SetActive (false);
			
			L1.SetActive (false);
			R1.SetActive (false);
			
			L2.SetActive (false);
			R2.SetActive (false);
			
			L3.SetActive (false);
			R3.SetActive (false);
			
			L4.SetActive (false);
			R4.SetActive (false);
			
			L5.SetActive (false);
			R5.SetActive (false);
			
			count = 0;
		}
	}
	
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
}
