#if UNITY_EDITOR
using UnityEditor;
#endif


/// <summary>
/// Orientation Modes
/// </summary>
public enum CurvyOrientation
{
    /// <summary>
    /// No orientation
    /// </summary>
    None,
    /// <summary>
    /// Use Spline Tangents
    /// </summary>
    Tangent,
    /// <summary>
    /// Interpolate between control point orientation
    /// </summary>
    ControlPoints
}

/// <summary>
/// Orientation Swirl Modi
/// </summary>
public enum CurvyOrientationSwirl
{
    /// <summary>
    /// No additional rotation
    /// </summary>
    None,
    /// <summary>
    /// Apply rotation by Segment
    /// </summary>
    Segment,
    /// <summary>
    /// Apply rotation by Spline
    /// </summary>
    Spline
}
