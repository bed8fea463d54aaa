/*
 * Each time an object tagged Player enters this trigger, it sends the Level4 analytics event and
 * saves 1 under PlayerPrefs key Lock5.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref4 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level4";

            var eventData = new Dictionary<string, object>{
                    {"Level4Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock5", 1);
        }
    }
}
