/*
 * When an object tagged Player enters this trigger, logs a Level9 analytics event and sets the
 * Lock10 pref to 1, which LevelSelection needs before it opens level 10.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref9 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level9";

            var eventData = new Dictionary<string, object>{
                    {"Level9Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock10", 1);
        }
    }
}
