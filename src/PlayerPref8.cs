/*
 * When an object tagged Player enters this trigger, logs a Level8 analytics event and sets the
 * Lock9 pref to 1, which LevelSelection needs before it opens level 9.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref8 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level8";

            var eventData = new Dictionary<string, object>{
                    {"Level8Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock9", 1);
        }
    }
}
