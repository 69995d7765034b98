namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Values of the context property FormType that the resolvers test for.
	/// </summary>
	internal static class FormTypes
	{
		public const string Text = "Text";
		public const string TEXT = Text;
	}
}
