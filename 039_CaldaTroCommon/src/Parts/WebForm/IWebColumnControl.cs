using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// A column of a grid in a web form, at its position among the grid's columns.
	/// </summary>
	public interface IWebColumnControl
	{
		PropertiesObject Properties { get; }
		int Position { get; }
	}
}
