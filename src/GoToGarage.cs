/*
 * Loads the Garage scene by name three seconds after this object starts, through
 * Application.LoadLevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoToGarage : MonoBehaviour
{
    private bool OnlyOnce;
    // Use this for initialization
    void Start()
    {
        Invoke("t1", 3f);


        Invoke("t2", 2f);
    }
    void t2()
    {
        if (PlayerPrefs.GetInt("ADS") != 1)
        {

        }
    }

    void t1()
    {

        Application.LoadLevel("Garage");

    }
}
