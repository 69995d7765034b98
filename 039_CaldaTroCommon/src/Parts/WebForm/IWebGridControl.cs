using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// A web grid as WebGridRender draws it: the grid's properties and its columns.
	/// </summary>
	public interface IWebGridControl
	{
		PropertiesObject Properties { get; }
		int ColumnCount { get; }
		IEnumerable<IWebColumnControl> Columns { get; }

		string GetHtmlUserControl(string userControl, int column);
	}
}
