/*
 * Each time an object tagged Player enters this trigger, it sends the Level3 analytics event and
 * saves 1 under PlayerPrefs key Lock4.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref3 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level3";

            var eventData = new Dictionary<string, object>{
                    {"Level3Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock4", 1);
        }
    }
}
