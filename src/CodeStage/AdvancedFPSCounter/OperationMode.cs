/*
 * Byte-backed enum of three modes, Disabled (0), Background (1) and Normal (2).
 */
namespace CodeStage.AdvancedFPSCounter
{
	public enum OperationMode : byte
	{
		Disabled,
		Background,
		Normal
	}
}
