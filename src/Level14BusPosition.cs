/*
 * Places the assigned bus at this level's fixed start position when the scene starts and turns it
 * to 91.78 degrees of yaw.
 */
using UnityEngine;

public class Level14BusPosition : MonoBehaviour
{
    public Transform Bus;
    // Use this for initialization
    void Start()
    {
        Bus.transform.position = new Vector3(-1485.89f, 2781.72f, -2619.28f);
        Bus.localEulerAngles = new Vector3(0f, 91.78f, 0f);
    }
}
