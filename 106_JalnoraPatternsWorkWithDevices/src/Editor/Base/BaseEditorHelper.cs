using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Reordering of an element among its siblings, as the element tree and the action bar do it
	/// (by drag and drop or the arrow keys).
	/// </summary>
	public static class BaseEditorHelper
	{
		/// <summary>
		/// Whether source may take dest's place: both siblings that can be reordered.
		/// </summary>
		public static bool CanMoveElementTo(PatternInstanceElement source, PatternInstanceElement dest)
		{
			return source != null && dest != null && source.Parent != null && source.Parent == dest.Parent && source.CanBeReordered() && dest.CanBeReordered();
		}

		/// <summary>
		/// Moves source to the index dest has now among its siblings.
		/// </summary>
		public static void MoveElementTo(PatternInstanceElement source, PatternInstanceElement dest)
		{
			if (CanMoveElementTo(source, dest))
				source.Parent.Children.MoveElement(source, dest.Index);
		}

		public static void MoveElementUp(PatternInstanceElement element)
		{
			if (element != null && element.Parent != null && element.Index > 0)
				element.Parent.Children.MoveElement(element, element.Index - 1);
		}

		public static void MoveElementDown(PatternInstanceElement element)
		{
			if (element != null && element.Parent != null)
				element.Parent.Children.MoveElement(element, element.Index + 1);
		}
	}
}
