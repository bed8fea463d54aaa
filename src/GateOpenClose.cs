/*
 * Plays the Gate's GateOpen clip when a Player-tagged collider enters this trigger and GateClose
 * when it leaves. Both clip names must exist on the Gate's Animation component.
 */
using UnityEngine;

public class GateOpenClose : MonoBehaviour {
    public GameObject Gate;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Gate.GetComponent<Animation>().Play("GateOpen");
        }

    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Gate.GetComponent<Animation>().Play("GateClose");
        }

    }
}
