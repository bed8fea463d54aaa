#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;
using GoogleMobileAds.Api;
#if UNITY_ADS
using UnityEngine.Advertisements;
#endif

/// <summary>
/// How to render the BillBoard textures
/// </summary>
public enum RenderBillBoardType
{
	/// <summary>
	/// Align the texture to the normal of each point
	/// </summary>
	Normal,
	/// <summary>
	/// Align the texture to the normal of each point but make the rotation horizontal
	/// </summary>
	Horizontal,
	/// <summary>
	/// Align the texture to the normal of each point but make the rotation vertical
	/// </summary>
	Vertical
}
