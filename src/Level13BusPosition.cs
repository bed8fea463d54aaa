/*
 * Moves the assigned bus to this level's fixed start position and yaw once, when the scene starts.
 */
using UnityEngine;

public class Level13BusPosition : MonoBehaviour
{
    public Transform Bus;
    // Use this for initialization
    void Start()
    {
        Bus.transform.position = new Vector3(-859.8f, 2781.72f, -2871.2f);
        Bus.localEulerAngles = new Vector3(0f, -91.4f, 0f);
    }
}
