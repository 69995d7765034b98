using System.Windows.Forms;

namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// One view of a comparer page (as text or structure) of the parts of both sides.
	/// </summary>
	public interface IComparerView
	{
		/// <summary>
		/// The name of the view, shown on its tab.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// The control that shows the view.
		/// </summary>
		Control Control { get; }

		/// <summary>
		/// Compares the parts of both sides and tells how they relate.
		/// </summary>
		PartMode CompareParts();

		void SwapSides();

		void OnColorChanged();

		/// <summary>
		/// Lets go of the parts and the control.
		/// </summary>
		void Release();
	}
}
