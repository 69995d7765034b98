using System;

namespace Jalnora.Packages.Diagram.Shapes
{
	/// <summary>
	/// Carries the header's new expanded state.
	/// </summary>
	public class ExpandedChangedEventArgs : EventArgs
	{
		private bool expanded;

		public bool Expanded
		{
			get { return expanded; }
		}

		public ExpandedChangedEventArgs(bool expanded)
		{
			this.expanded = expanded;
		}
	}
}
