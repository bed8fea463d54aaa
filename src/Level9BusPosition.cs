/*
 * Moves the assigned bus to this level's fixed start position and a -174.1-degree yaw when the
 * scene starts.
 */
using UnityEngine;

public class Level9BusPosition : MonoBehaviour
{
    public Transform Bus;
    // Use this for initialization
    void Start()
    {
        Bus.transform.position = new Vector3(-300.2f, 2738.9f, -25.6f);
        Bus.localEulerAngles = new Vector3(0f, -174.1f, 0f);

    }
}
