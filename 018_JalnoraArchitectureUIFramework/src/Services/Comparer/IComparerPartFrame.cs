using System;

namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// One tab of the comparer window: the two sides of a part, in one or more views.
	/// </summary>
	public interface IComparerPartFrame
	{
		event EventHandler SelectionChanged;

		/// <summary>
		/// Repaints with the colors of the comparer options.
		/// </summary>
		void OnColorChanged();

		/// <summary>
		/// Shows the left side on the right and the right side on the left.
		/// </summary>
		void SwapSides();
	}
}
