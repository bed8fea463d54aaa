/*
 * Each time an object tagged Player enters this trigger, it sends the Level2 analytics event and
 * saves 1 under PlayerPrefs key Lock3.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref2 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level2";

            var eventData = new Dictionary<string, object>{
                    {"Level2Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock3", 1);
        }
    }
}
