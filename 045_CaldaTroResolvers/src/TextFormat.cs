namespace CaldaTro.Resolvers
{
	/// <summary>
	/// An attribute's Format, numbered as HTMLATT.Format_Enum (Text 0, Html 1, RawHtml 2); Native is
	/// the HTML that non-subfile controls default to.
	/// </summary>
	internal enum TextFormat
	{
		Text = 0,
		Html = 1,
		Native = Html,
		Raw = 2,
	}
}
