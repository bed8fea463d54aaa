/*
 * Each time an object tagged Player enters this trigger, it sends the Level10 analytics event and
 * saves 1 under PlayerPrefs key Lock11.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref10 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            string eventName = "Level10";

            var eventData = new Dictionary<string, object>{
                    {"Level10Complete","Complete"},
                      };
            Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock11", 1);
        }
    }
}
