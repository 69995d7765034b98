namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The value sets the grid (HTMLSFLFS) resolvers name as Enum.X; values in declaration order,
	/// except ControlType, which takes the attribute codes of CaldaTro.Resolvers.ControlType.
	/// </summary>
	internal static class Enum
	{
		internal enum ControlType
		{
			COMBO = CaldaTro.Resolvers.ControlType.ComboBox,
			RADIO = CaldaTro.Resolvers.ControlType.RadioButton,
			EDIT = CaldaTro.Resolvers.ControlType.Edit,
			TEXT_BLOCK = CaldaTro.Resolvers.ControlType.Text,
		}

		internal enum StyleNameBehaviour
		{
			Managed,
			NonManaged,
		}

		internal enum GXObjectClass
		{
			WebMainPanel,
		}

		internal enum QueryAutocomplete
		{
			None,
		}

		internal enum HTMLSFLFSInputType
		{
			NONE,
		}
	}
}
