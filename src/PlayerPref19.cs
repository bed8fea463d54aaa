/*
 * Each time an object tagged Player enters this trigger, it sends the Level19 analytics event and
 * saves 1 under PlayerPrefs key Lock20.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref19 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level19";

            var eventData = new Dictionary<string, object>{
                    {"Level19Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock20", 1);
        }
    }
}
