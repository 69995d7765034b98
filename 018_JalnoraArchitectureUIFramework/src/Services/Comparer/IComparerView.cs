using System.Windows.Forms;

namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	public interface IComparerView
	{
		/// <summary>
		/// The control that shows the view.
		/// </summary>
		Control Control { get; }

		int FirstVisibleX { get; set; }

		int FirstVisibleDisplayLineIndex { get; set; }

		int HorizontalScrollBarMaximum { get; }
	}
}
