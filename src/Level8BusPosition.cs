/*
 * Moves the assigned bus to this level's fixed start position and a -174.1-degree yaw when the
 * scene starts.
 */
using UnityEngine;

public class Level8BusPosition : MonoBehaviour
{
    public Transform Bus;
    // Use this for initialization
    void Start()
    {
        Bus.transform.position = new Vector3(-447.79f, 2739.2f, -104f);
        Bus.localEulerAngles = new Vector3(0f, -174.1f, 0f);

    }
}
