namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The button's designer mode (UserMode); values in declaration order.
	/// </summary>
	internal enum DesignTimeMode
	{
		WYSIWYG,
		NoWYSIWYG,
	}
}
