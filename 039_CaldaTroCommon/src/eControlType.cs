namespace CaldaTro.Common
{
	/// <summary>
	/// Values of the "ControlType" property that the resolvers compare against.
	/// </summary>
	public enum eControlType
	{
		Edit,
		FreeStyle,
		HTML
	}
}
