/*
 * Each frame, mutes this AudioSource when PlayerPrefs key S is 1; otherwise sets volume to 1.
 */
using UnityEngine;

public class Sound3 : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (PlayerPrefs.GetInt("S") == 1)
		{
			GetComponent<AudioSource>().volume = 0f;
		}
		else
		{
			GetComponent<AudioSource>().volume = 1f;
		}
	}
}
