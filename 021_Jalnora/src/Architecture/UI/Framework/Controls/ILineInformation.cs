namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// ILineInformation is the interface for a class that gives information about the current cursor position within a text document
	/// when using the IDynamicContextObject with a toolwindow.
	/// </summary>
	public interface ILineInformation
	{
		/// <summary>
		/// Cursor position within a text document.
		/// </summary>
		int Row{get;}
		int Column{get;}
		int Character{get;}
	}
}
