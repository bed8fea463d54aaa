/*
 * Places the assigned bus at this level's fixed start position when the scene starts and turns it
 * to -91.4 degrees of yaw.
 */
using UnityEngine;


public class Level12BusPosition : MonoBehaviour
{
    public Transform Bus;
    // Use this for initialization
    void Start()
    {
        Bus.transform.position = new Vector3(-908.22f, 2781.72f, -2725.85f);
        Bus.localEulerAngles = new Vector3(0f, -91.4f, 0f);
    }
}
