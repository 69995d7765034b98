namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// Kinds of control in a web form, as named in a tag's control attribute.
	/// </summary>
	public enum GxControlType
	{
		Unknown, Attribute, Edit, ComboBox, ListBox, CheckBox, RadioBox, Button, Grid, Column, TextBlock,
		ErrorViewer, EmbeddedPage, WebComponent, DataArea, Layout, ContentPlaceHolder, ContentHolder, HTMLSpan,
		Combo = ComboBox,
	}
}
