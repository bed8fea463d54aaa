using UnityEngine;

/// <summary>
/// Holds the flag that ADSBanner sets while it shows a cross-promotion.
/// </summary>
public class StreamVideo : MonoBehaviour {
	public static bool Check;
}
