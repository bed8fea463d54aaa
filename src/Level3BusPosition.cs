/*
 * Moves the assigned bus to this level's fixed start position and a 90-degree yaw when the scene
 * starts.
 */
using UnityEngine;

public class Level3BusPosition : MonoBehaviour
{
    public Transform Bus;
    // Use this for initialization
    void Start()
    {
        Bus.transform.position = new Vector3(1947.9f, 2697.1f, -1353f);
        Bus.localEulerAngles = new Vector3(0f, 90f, 0f);

    }
}
