/*
 * Places the assigned bus at this level's fixed start point when the scene starts, with slight
 * pitch and roll in its local rotation.
 */
using UnityEngine;

public class Level10BusPosition : MonoBehaviour
{
    public Transform Bus;

    // Use this for initialization
    void Start()
    {
        Bus.transform.position = new Vector3(-1314.338f, 2767.035f, -774.0956f);
        Bus.localEulerAngles = new Vector3(-1.515f, -181.007f, -0.003f);

    }
}
