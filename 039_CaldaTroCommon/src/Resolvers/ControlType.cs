namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// Built-in control types of the "ControlType" property; any other value is a user control.
	/// </summary>
	public enum ControlType
	{
		Image,
		Password,
		Hidden,
		Radio,
		TextBlock,
		EditControl,
		Combo,
		List
	}
}
