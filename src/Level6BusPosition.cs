/*
 * Moves the assigned bus to this level's fixed start position and a 97.61-degree yaw when the
 * scene starts.
 */
using UnityEngine;


public class Level6BusPosition : MonoBehaviour
{
    public Transform Bus;
    // Use this for initialization
    void Start()
    {

        Bus.transform.position = new Vector3(-540.1f, 2739.2f, -64.89f);
        Bus.localEulerAngles = new Vector3(0f, 97.61f, 0f);

    }
}
