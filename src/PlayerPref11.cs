using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref11 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            AnalyticsResult analyticsResult;
            string eventName = "Level11";

            var eventData = new Dictionary<string, object>{
                    {"Level11Complete","Complete"},
                      };
            analyticsResult = Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock12", 1);
        }
    }
}
