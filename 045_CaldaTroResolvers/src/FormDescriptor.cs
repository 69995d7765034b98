namespace CaldaTro.Resolvers
{
	/// <summary>
	/// A form's BorderStyle, numbered as HTMLATT.BorderStyle_Enum (None 0, Single 1).
	/// </summary>
	internal static class FormDescriptor
	{
		internal enum eBorderStyle
		{
			None = 0,
			Single = 1,
		}
	}
}
