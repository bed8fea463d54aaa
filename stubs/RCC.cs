// Stand-in for the bought car-controller package (RCCCarControllerV2, RCCCamManager): it keeps the
// steering settings that src/ switches; no driving physics.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool steeringWheelControl;
    public bool useAccelerometerForSteer;
}

public class RCCCamManager : MonoBehaviour
{
    public static bool useOrbitCamera;
}
