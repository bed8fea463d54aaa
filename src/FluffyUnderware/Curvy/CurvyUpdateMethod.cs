namespace FluffyUnderware.Curvy {
	/// <summary>
	/// Call Update() (late/fixed)
	/// </summary>
	public enum CurvyUpdateMethod {
		Update,
		LateUpdate,
		/// <summary>
		/// FixedUpdate steps at the physics rate, not once per rendered frame.
		/// </summary>
		FixedUpdate
	}
}
