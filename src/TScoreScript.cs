/*
 * Each frame, writes the integer saved under PlayerPrefs key "P" into GFullScore's text.
 */
using UnityEngine;
using UnityEngine.UI;

public class TScoreScript : MonoBehaviour
{
    public Text GFullScore;
    void Start()
    {

    }
    void Update()
    {
        GFullScore.text = PlayerPrefs.GetInt("P").ToString();
    }
}
