using System;
using System.Drawing;

namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// A page of the comparer that shows one part (or a group of parts) of both sides.
	/// </summary>
	public interface IComparerPartFrame
	{
		event EventHandler SelectionChanged;

		/// <summary>
		/// The caption of the page.
		/// </summary>
		string Title { get; set; }

		/// <summary>
		/// The icon of the page.
		/// </summary>
		Icon Icon { get; set; }

		/// <summary>
		/// Compares the parts of both sides and tells how they relate.
		/// </summary>
		PartMode CompareParts();

		void OnColorChanged();

		void SwapSides();
	}
}
