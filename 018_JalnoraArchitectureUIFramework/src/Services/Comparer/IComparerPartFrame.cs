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

	/// <summary>
	/// The state of a comparer page after comparing: Disabled when there is nothing to compare,
	/// Active when it shows its parts, Compared once compared; views answer Equal or Different.
	/// </summary>
	public enum PartMode
	{
		Disabled = 0,
		Active,
		Compared,
		Equal,
		Different,
		/// <summary>
		/// Shows only the first (left) side.
		/// </summary>
		ModeA
	}
}
