using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// A grid in a web form as its render sees it: its properties, its columns and the HTML of a
	/// user control shown in one of them.
	/// </summary>
	public interface IWebGridControl
	{
		PropertiesObject Properties { get; }
		int ColumnCount { get; }
		IEnumerable<IWebColumnControl> Columns { get; }
		string GetHtmlUserControl(string userControl, int column);
	}
}
