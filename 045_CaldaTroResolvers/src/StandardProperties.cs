namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Properties every form element has; the FORMATT resolvers depend on the form's type.
	/// </summary>
	internal static class StandardProperties
	{
		public const string FormType = "FormType";
	}
}
