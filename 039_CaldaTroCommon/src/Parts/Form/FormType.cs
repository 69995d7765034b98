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
		// A form laid out in rows, whose controls take their size from the row (the WinForms editor's sizing commands are off).
		Rows,
	}
}
