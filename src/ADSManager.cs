/*
 * Empty MonoBehaviour; its Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class ADSManager : MonoBehaviour
{

    void Start()
    {
        
    }


    void Update()
    {
    }
}
