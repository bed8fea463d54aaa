/*
 * Each time an object tagged Player enters this trigger, it sends the Level16 analytics event and
 * saves 1 under PlayerPrefs key Lock17.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref16 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level16";

            var eventData = new Dictionary<string, object>{
                    {"Level16Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock17", 1);
        }
    }
}
