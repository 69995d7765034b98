/*
 * Lists the tag kinds a web tag can report, with aliases for two alternative spellings.
 */
namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// Kinds of tag in a web form.
	/// </summary>
	public enum WebTagType
	{
		/// <summary>
		/// Unknown comes first and so has value 0, which is also what default(WebTagType) gives.
		/// </summary>
		Unknown, HTML, Body, Div, Text, LiteralText, XmlComment, TagElement, Container, Section, Group,
		Table, TableRow, TableCell, Row, Cell, Column, Grid, GridRow, GridColumn, SimpleGrid, FreeStyleGrid,
		Attribute, Button, Bitmap, Image, Img, Figure, HyperLink, TextBlock, ErrorViewer, EmbeddedPage,
		WebComponent, UserControl, ManagedComponent, DataArea, DataControl, Layout, DynamicLayout,
		ContentPlaceHolder, ContentHolder, ContainerHolder, HtmlArea, Fieldset, InjectedCode,
		PromptControl, EventDefinition, Error, Secure,
		/// <summary>
		/// Each alias takes the value of the member it names, so both spellings parse to one value
		/// and compare equal; ToString on that value gives one of the two names, and C# does not
		/// fix which.
		/// </summary>
		FreestyleGrid = FreeStyleGrid,
		Hyperlink = HyperLink,
	}
}
