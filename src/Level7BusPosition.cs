/*
 * Moves the assigned bus to this level's fixed start position and a 97.61-degree yaw when the
 * scene starts.
 */
using UnityEngine;

public class Level7BusPosition : MonoBehaviour
{
    public Transform Bus;
    // Use this for initialization
    void Start()
    {
        Bus.transform.position = new Vector3(-366.6f, 2739.2f, -333.72f);
        Bus.localEulerAngles = new Vector3(0f, 97.61f, 0f);

    }
}
