/*
 * Each time an object tagged Player enters this trigger, it sends the Level1 custom analytics
 * event and saves 1 under the PlayerPrefs key Lock2.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref1 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
                string eventName = "Level1";

                var eventData = new Dictionary<string, object>{
                    {"Level1Complete","Complete"},
                      };
                Analytics.CustomEvent(eventName, eventData);


                PlayerPrefs.SetInt("Lock2", 1);
        }
    }
}
