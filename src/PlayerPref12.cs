/*
 * Each time an object tagged Player enters this trigger, it sends the Level12 analytics event and
 * saves 1 under PlayerPrefs key Lock13.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref12 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level12";

            var eventData = new Dictionary<string, object>{
                    {"Level12Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock13", 1);
        }
    }
}
