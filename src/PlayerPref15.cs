/*
 * Each time an object tagged Player enters this trigger, it sends the Level15 analytics event and
 * saves 1 under PlayerPrefs key Lock16.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref15 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level15";

            var eventData = new Dictionary<string, object>{
                    {"Level15Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock16", 1);
        }
    }
}
