using System;

namespace Jalnora.FrameworkDE.Comparer.Controls
{
	/// <summary>
	/// The index of the diff line that was clicked.
	/// </summary>
	public class DiffLineClickEventArgs : EventArgs
	{
		private readonly int m_Line;

		public DiffLineClickEventArgs(int line)
		{
			m_Line = line;
		}

		public int Line
		{
			get { return m_Line; }
		}
	}
}
