/*
 * Each time an object tagged Player enters this trigger, it sends the Level5 analytics event and
 * saves 1 under PlayerPrefs key Lock6.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref5 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level5";

            var eventData = new Dictionary<string, object>{
                    {"Level5Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock6", 1);
        }
    }
}
