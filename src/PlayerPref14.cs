using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref14 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            AnalyticsResult analyticsResult;
            string eventName = "Level14";

            var eventData = new Dictionary<string, object>{
                    {"Level14Complete","Complete"},
                      };
            analyticsResult = Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock15", 1);
        }
    }
}
