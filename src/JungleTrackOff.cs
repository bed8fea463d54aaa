using UnityEngine;

/// <summary>
/// Hides Jungle1 the first time the player enters this trigger.
/// </summary>
public class JungleTrackOff : MonoBehaviour
{

    public GameObject Jungle1;

   void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Jungle1.SetActive(false);
        }

    }
    // Update is called once per frame
    void Update()
    {

    }
}
