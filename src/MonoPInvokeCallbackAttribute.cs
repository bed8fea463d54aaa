/// <summary>
/// Marker attribute that takes a type argument; the constructor discards it, storing nothing.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
	public MonoPInvokeCallbackAttribute (System.Type type)
	{
	}
}
