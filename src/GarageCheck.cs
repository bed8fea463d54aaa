/*
 * Shows or hides GaragePannel once from the saved Garage preference. Start raises the shared
 * static flag; the next Update shows the panel for a value of 1, hides it otherwise, and clears
 * the flag.
 */
using UnityEngine;

public class GarageCheck : MonoBehaviour
{
    public GameObject GaragePannel;
    public static bool Garage_Check = false;

    // Use this for initialization
    void Start()
    {
        Garage_Check = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Garage_Check)
        {
            if (PlayerPrefs.GetInt("Garage") == 1)
            {
                GaragePannel.SetActive(true);
                Garage_Check = false;
            }
            else
            {
                GaragePannel.SetActive(false);
                Garage_Check = false;
            }
        }
    }
}
