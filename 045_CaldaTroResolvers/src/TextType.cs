namespace CaldaTro.Resolvers
{
	/// <summary>
	/// ControlType of the embedded page's text kinds; values in declaration order.
	/// </summary>
	internal enum TextType
	{
		Phone,
		Tablet,
	}
}
