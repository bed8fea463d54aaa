/*
 * Declares a MonoBehaviour whose Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class LC_Next : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}
}
