using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref8 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            AnalyticsResult analyticsResult;
            string eventName = "Level8";

            var eventData = new Dictionary<string, object>{
                    {"Level8Complete","Complete"},
                      };
            analyticsResult = Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock9", 1);
        }
    }
}
