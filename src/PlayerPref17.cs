using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref17 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            AnalyticsResult analyticsResult;
            string eventName = "Level17";

            var eventData = new Dictionary<string, object>{
                    {"Level17Complete","Complete"},
                      };
            analyticsResult = Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock18", 1);
        }
    }
}
