/// <summary>
/// Gizmo rendering options
/// </summary>
[System.Flags]
public enum CurvySplineGizmos
{
	/// <summary>
	/// No Gizoms
	/// </summary>
	None = 0,
	/// <summary>
	/// Display the Spline itself
	/// </summary>
	Curve = 2,
	/// <summary>
	/// Display Spline's linear approximation used for area calculations
	/// </summary>
	Approximation = 4,
	/// <summary>
	/// Display control points' in/out tangents
	/// </summary>
	Tangents = 8,
	/// <summary>
	/// Display orientation
	/// </summary>
	Orientation = 16,
	/// <summary>
	/// Show labels
	/// </summary>
	Labels = 32,
	/// <summary>
	/// Show User Values
	/// </summary>
	UserValues = 64,
	/// <summary>
	/// Show Network Connections
	/// </summary>
	Network = 128,
	/// <summary>
	/// Enable all gizmos
	/// </summary>
	All = 0xFFFF
}
