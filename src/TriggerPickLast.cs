/*
 * Sets TriggerPick3Pick.pick when the collider tagged "Human3" enters.
 */
using UnityEngine;

public class TriggerPickLast : MonoBehaviour
{
   
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Human3")
        {
            TriggerPick3Pick.pick = true;
        }
    }
}
