/*
 * Each time an object tagged Player enters this trigger, it sends the Level7 analytics event and
 * saves 1 under PlayerPrefs key Lock8.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref7 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level7";

            var eventData = new Dictionary<string, object>{
                    {"Level7Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock8", 1);
        }
    }
}
