/*
 * Tracks the table cell where the next dropped element goes and how successive inserts advance.
 * The option sets the advance: stay in the row and step columns, step rows without checking cells,
 * or step rows while skipping occupied cells.
 */
using System.Windows.Forms;

using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class InsertPosition
	{
		InsertOption m_Option;

		/// <summary>
		/// Here and in the constructors that take no option, the option keeps InsertOption's
		/// default value.
		/// </summary>
		public InsertPosition()
		{ }

		public InsertPosition(int column, int row)
		{
			Column = column;
			Row = row;
		}

		public InsertPosition(int column, int row, InsertOption option)
		{
			Column = column;
			Row = row;
			m_Option = option;
		}

		public InsertPosition(TableLayoutPanelCellPosition pos)
		{
			Column = pos.Column;
			Row = pos.Row;
		}

		public void Set(int column, int row, InsertOption option)
		{
			Column = column;
			Row = row;
			m_Option = option;
		}

		/// <summary>
		/// Example: at (2,3) with no special option, where row 4 is occupied and row 5 is free,
		/// this ends at (2,5). A null table skips the occupancy scan.
		/// </summary>
		public void Next(PatternInstanceElement table)
		{
			if (m_Option == InsertOption.IncreaseColumn)
			{
				Column += 1;
				return;
			}

			Row += 1;
			if (m_Option == InsertOption.AddColumn)
			{
				// AddColumn applies only to the first step; later steps skip occupied cells like
				// the plain option does.
				m_Option = InsertOption.None;
			}

			// AddRow skips the scan, because the rows being filled are taken to be new.
			if (m_Option != InsertOption.AddRow)
			{
				while (table != null && !PatternTableHelper.IsFreePatternCell(table, this))
				{
					Row += 1;
				}
			}
		}

		public int Column { get; private set; }

		public int Row { get; private set; }

		/// <summary>
		/// A new cell position is built from the current column and row on each read.
		/// </summary>
		public TableLayoutPanelCellPosition TablePosition { get { return new TableLayoutPanelCellPosition(Column, Row); } }

		public bool AddColumn { get { return m_Option == InsertOption.AddColumn; } }

		public bool AddRow { get { return m_Option == InsertOption.AddRow; } }

		public bool IncreaseColumn { get { return m_Option == InsertOption.IncreaseColumn; } }
	}
}
