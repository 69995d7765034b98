using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// A column of a web grid: its properties and its position (from 1) in the grid.
	/// </summary>
	public interface IWebColumnControl
	{
		PropertiesObject Properties { get; }
		int Position { get; }
	}
}
