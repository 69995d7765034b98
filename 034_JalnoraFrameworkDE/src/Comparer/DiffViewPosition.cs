using Jalnora.FrameworkDE.Resources;

namespace Jalnora.FrameworkDE.Comparer
{
	/// <summary>
	/// The caret position in a diff pane: a line and a column, where -1 means no column.
	/// </summary>
	public struct DiffViewPosition
	{
		public static readonly DiffViewPosition Empty = new DiffViewPosition(0, -1);

		private readonly int m_Line;
		private readonly int m_Column;

		public DiffViewPosition(int line, int column)
		{
			m_Line = line;
			m_Column = column;
		}

		public int Line
		{
			get { return m_Line; }
		}

		public int Column
		{
			get { return m_Column; }
		}

		public static bool operator ==(DiffViewPosition left, DiffViewPosition right)
		{
			return left.m_Line == right.m_Line && left.m_Column == right.m_Column;
		}

		public static bool operator !=(DiffViewPosition left, DiffViewPosition right)
		{
			return !(left == right);
		}

		public override bool Equals(object obj)
		{
			return obj is DiffViewPosition && this == (DiffViewPosition)obj;
		}

		public override int GetHashCode()
		{
			return (m_Line * 397) ^ m_Column;
		}

		/// <summary>
		/// Shown in the diff tool bar; lines and columns are shown from 1.
		/// </summary>
		public override string ToString()
		{
			string line = string.Format(System.Globalization.CultureInfo.CurrentCulture, Messages.Line, m_Line + 1);
			if (m_Column < 0)
				return line;

			return line + "  " + string.Format(System.Globalization.CultureInfo.CurrentCulture, Messages.Column, m_Column + 1);
		}
	}
}
