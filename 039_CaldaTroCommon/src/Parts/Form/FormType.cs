namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// Kinds of form; the names are the ones stored in the form type property and in the
	/// generator definitions' form class.
	/// </summary>
	public enum FormType
	{
		Text,
		Windows,
		Web,
		Mobile,
		Responsive,
		Classic,
		TxtForm,
		WindowsForm,
		HtmlForm,
		MobileForm,
		GraphForm,
	}
}
