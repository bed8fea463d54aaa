/*
 * Each time an object tagged Player enters this trigger, it sends the Level17 analytics event and
 * saves 1 under PlayerPrefs key Lock18.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref17 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level17";

            var eventData = new Dictionary<string, object>{
                    {"Level17Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock18", 1);
        }
    }
}
