using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref15 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            AnalyticsResult analyticsResult;
            string eventName = "Level15";

            var eventData = new Dictionary<string, object>{
                    {"Level15Complete","Complete"},
                      };
            analyticsResult = Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock16", 1);
        }
    }
}
