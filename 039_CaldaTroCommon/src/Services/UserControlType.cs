using CaldaTro.Common.Resolvers;

namespace CaldaTro.Common.Services
{
	/// <summary>
	/// The user controls a data item's control type names that the smart-device metadata serves
	/// through a service of the panel (a lookup of the data and the suggestion of an attribute's
	/// values); their ids follow the built-in control types.
	/// </summary>
	public enum UserControlType
	{
		DataLookup = (int)ControlType.List + 1,
		AttributeSuggest,
	}
}
