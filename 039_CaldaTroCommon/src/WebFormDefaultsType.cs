namespace CaldaTro.Common
{
	/// <summary>
	/// Values of the environment's "WebFormDefaults" property.
	/// </summary>
	public enum WebFormDefaultsType
	{
		Flat
	}
}
