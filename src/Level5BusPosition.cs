/*
 * Places the assigned bus at this level's fixed start point when the scene starts, with small
 * pitch, yaw and roll in its local rotation.
 */
using UnityEngine;

public class Level5BusPosition : MonoBehaviour
{
    public Transform Bus;
    // Use this for initialization
    void Start()
    {


        Bus.transform.position = new Vector3(1036.977f, 2697.2f, 78.24785f);
        Bus.localEulerAngles = new Vector3(2.9f, 1.522f, 0.377f);
    }
}
