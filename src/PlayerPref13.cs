/*
 * Each time an object tagged Player enters this trigger, it sends the Level13 analytics event and
 * saves 1 under PlayerPrefs key Lock14.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref13 : MonoBehaviour
{

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level13";

            var eventData = new Dictionary<string, object>{
                    {"Level13Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock14", 1);
        }
    }
}
