/*
 * Byte-backed enum of three levels, Normal (0), Warning (1) and Critical (2).
 */
namespace CodeStage.AdvancedFPSCounter
{
	public enum FPSLevel : byte
	{
		Normal,
		Warning,
		Critical
	}
}
