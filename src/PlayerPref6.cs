/*
 * Each time an object tagged Player enters this trigger, it sends the Level6 analytics event and
 * saves 1 under PlayerPrefs key Lock7.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref6 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level6";

            var eventData = new Dictionary<string, object>{
                    {"Level6Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock7", 1);
        }
    }
}
