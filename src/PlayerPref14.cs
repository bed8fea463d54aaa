/*
 * Each time an object tagged Player enters this trigger, it sends the Level14 analytics event and
 * saves 1 under PlayerPrefs key Lock15.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref14 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level14";

            var eventData = new Dictionary<string, object>{
                    {"Level14Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock15", 1);
        }
    }
}
