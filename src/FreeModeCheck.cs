/*
 * Shows or hides FMode once from the saved FMode preference. Start raises the shared static flag;
 * the next Update shows FMode for a value of 1, hides it for anything else, and clears the flag.
 */
using UnityEngine;

public class FreeModeCheck : MonoBehaviour
{
    public GameObject FMode;

    public static bool FreeMode_Check = false;

    // Use this for initialization
    void Start()
    {
        FreeMode_Check = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (FreeMode_Check)
        {
            if (PlayerPrefs.GetInt("FMode") == 1)
            {
                FMode.SetActive(true);
                FreeMode_Check = false;
            }
            else
            {
                FMode.SetActive(false);
                FreeMode_Check = false;
            }
        }
    }
}
