namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Values of the context property FormType that the attribute resolvers compare as text (the
	/// names Parts.Form.FormType stores; see FormTypes).
	/// </summary>
	internal static class FormType
	{
		public const string Text = FormTypes.Text;
	}
}
