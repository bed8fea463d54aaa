/*
 * Each time an object tagged Player enters this trigger, it sends the Level18 analytics event and
 * saves 1 under PlayerPrefs key Lock19.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref18 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level18";

            var eventData = new Dictionary<string, object>{
                    {"Level18Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock19", 1);
        }
    }
}
