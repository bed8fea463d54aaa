/*
 * Places the assigned bus at this level's fixed start position when the scene starts and turns it
 * to about 100 degrees of yaw.
 */
using UnityEngine;

public class Level11BusPosition : MonoBehaviour
{
    public Transform Bus;

    // Use this for initialization
    void Start()
    {
        Bus.transform.position = new Vector3(-1632.67f, 2734.74f, -1541.12f);
        Bus.localEulerAngles = new Vector3(0f, 100.33f, 0f);
    }
}
