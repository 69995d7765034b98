namespace CaldaTro.Common
{
	/// <summary>
	/// Values of the "GxFormat" property.
	/// </summary>
	public enum eAttFormat
	{
		DefaultFormat,
		mainFormat
	}
}
