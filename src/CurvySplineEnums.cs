/// <summary>
/// Interpolation modes
/// </summary>
public enum CurvyInterpolation
{
	/// <summary>
	/// Linear interpolation
	/// </summary>
	Linear,
	/// <summary>
	/// Catmul-Rom spline
	/// </summary>
	CatmulRom,
	/// <summary>
	/// Natural spline using a tension, bias and continuity value.
	/// </summary>
	TCB,
	/// <summary>
	/// Bezier Spline
	/// </summary>
	Bezier
}

/// <summary>
/// Clamping modes for times greater than the Spline Duration
/// </summary>
public enum CurvyClamping
{
	/// <summary>
	/// Return end of spline
	/// </summary>
	Clamp,
	/// <summary>
	/// Loop through
	/// </summary>
	Loop,
	/// <summary>
	/// Loop through in reverse order
	/// </summary>
	PingPong
}

/// <summary>
/// Where to get the initial U for calculating the up vector
/// </summary>
public enum CurvyInitialUpDefinition
{
	/// <summary>
	/// use first segment's control point 1
	/// </summary>
	ControlPoint,
	/// <summary>
	/// use both control points to compute the closest axis vector
	/// </summary>
	MinAxis
}
