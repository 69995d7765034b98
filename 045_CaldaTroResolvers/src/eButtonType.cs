namespace CaldaTro.Resolvers
{
	/// <summary>
	/// A button's Type: 0 (the default) is Text, as FormBTN's resolvers say; Image follows.
	/// </summary>
	internal enum eButtonType
	{
		Text = 0,
		Image,
	}
}
