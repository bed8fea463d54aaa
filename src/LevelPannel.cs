/*
 * When the scene starts, sends a level_start_V22 analytics event carrying the saved Level
 * preference, then activates the T1 object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class LevelPannel : MonoBehaviour
{
    public GameObject T1;


    // Use this for initialization
    void Start()
    {
        Analytics.CustomEvent("level_start_V22", new Dictionary<string, object>       {
           { "level_index", PlayerPrefs.GetInt("Level") },
        });
        T1.SetActive(true);


    }
}
