using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PlayerPref2 : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            AnalyticsResult analyticsResult;
            string eventName = "Level2";

            var eventData = new Dictionary<string, object>{
                    {"Level2Complete","Complete"},
                      };
            analyticsResult = Analytics.CustomEvent(eventName, eventData);


            PlayerPrefs.SetInt("Lock3", 1);
        }
    }
}
