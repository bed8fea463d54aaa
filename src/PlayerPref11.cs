/*
 * Each time an object tagged Player enters this trigger, it sends the Level11 analytics event and
 * saves 1 under PlayerPrefs key Lock12.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref11 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level11";

            var eventData = new Dictionary<string, object>{
                    {"Level11Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock12", 1);
        }
    }
}
