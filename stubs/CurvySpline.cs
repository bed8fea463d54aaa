// Stand-in for the bought spline package's CurvySpline component (the traffic path): src/ only
// switches it on and off.
using UnityEngine;

public class CurvySpline : MonoBehaviour
{
}
