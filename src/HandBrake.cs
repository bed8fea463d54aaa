/*
 * Sets the shared PickBrake flags of several trigger scripts from one place: Trigger clears them
 * and NOTrigger sets them. TriggerPick, DropTrigger and TriggerPickLevel5 are always changed;
 * TriggerPick2Pick and TriggerPick3Pick are changed only while the static H2 or H3 is true.
 */
using UnityEngine;

public class HandBrake : MonoBehaviour
{

    public static bool H2= false;
    public static bool H3;

    public void Trigger()
    {

        TriggerPick.PickBrake = false;
        DropTrigger.PickBrake = false;
        TriggerPickLevel5.PickBrake = false;
        if (H2 == true)
            TriggerPick2Pick.PickBrake = false;
        if (H3 == true)
            TriggerPick3Pick.PickBrake = false;

    }
    public void NOTrigger()
    {
        TriggerPick.PickBrake = true;
        DropTrigger.PickBrake = true;
        TriggerPickLevel5.PickBrake = true;
        if (H2 == true)
            TriggerPick2Pick.PickBrake = true;
        if (H3 == true)
            TriggerPick3Pick.PickBrake = true;
    }
}
