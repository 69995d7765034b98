/*
 * Holds the cells of one row for one scale and fills in whatever is still default. Values are
 * inherited cell by cell from another scale's row, or widths are laid out on a twelve-unit line,
 * either letting each default cell take the rest of its line (extra-small) or splitting the
 * leftover space among default cells. Each fill path ends with NumerateMove. RemoveDefaults
 * reverses this before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jayrock.Json.Conversion;
using Jayrock.Json;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.CustomTypes
{
	public class ResponsiveRowsValues
	{
		public List<ResponsiveCellValues> Cells { get { return m_Cells; } }
		private readonly List<ResponsiveCellValues> m_Cells = new List<ResponsiveCellValues>();

		/// <summary>
		/// Surplus cells here are reset to constants; cells only last has are added and copied, so
		/// the row ends with at least last's cell count.
		/// </summary>
		internal void PropagateDefaults(ResponsiveRowsValues last)
		{
			int i = 0;

			// primero propago a los que ya existïan
			for (; i < Cells.Count; i++)
			{
				if (i < last.Cells.Count)
					Cells[i].PropagateDefaults(last.Cells[i]);
				else
					Cells[i].CleanDefaults();
			}

			// luego creo los que no existen
			for (; i < last.Cells.Count; i++)
			{
				Cells.Add(new ResponsiveCellValues());
				Cells[i].PropagateDefaults(last.Cells[i]);
			}

			NumerateMove();
		}

		/// <summary>
		/// column counts twelfths taken on the current line by visible explicit cells; a
		/// default-width cell takes the rest and restarts the line. Example: a 4-twelfth cell
		/// leaves column at 4, so the next default cell gets round(8 * 100 / 12) = 67 percent.
		/// </summary>
		internal void PropagateDefaultsXS(int columns)
		{
			CleanDefaults();
			while (Cells.Count < columns)
				Cells.Add(new ResponsiveCellValues());
			uint column = 0;
			for (int i = 0; i < columns; i++)
			{
				if (Cells[i].WidthIsDefault)
				{
					Cells[i].OffsetIsDefault = true;
					Cells[i].CleanDefaults();
					Cells[i].WidthPercentage = (uint)Math.Round((12 - column) * 100.0 / 12);
					column = 0;
				}
				else if (Cells[i].Visible)
				{
					column += ResponsiveSizes.GetTwelves(Cells[i].OffsetPercentage, 0);
					column += ResponsiveSizes.GetTwelves(Cells[i].WidthPercentage, 1);
					if (column >= 12)
						column = 0;
				}
			}
			NumerateMove();
		}

		/// <summary>
		/// Cells i..j-1 form one line: a default cell reserves its offset plus 1 twelfth, an
		/// explicit cell its offset plus width, and the line stops before the first cell that would
		/// pass 12.
		/// </summary>
		internal void PropagateDefaults(int columns)
		{
			CleanDefaults();
			while (Cells.Count < columns)
				Cells.Add(new ResponsiveCellValues());
			for (int i = 0, j = 0; i < columns; i = j)
			{
				uint widthUsed = 0, countAuto = 0, autoWidth = 12;
				for (; j < columns && widthUsed < 12; j++)
				{
					uint twelveOffset = ResponsiveSizes.GetTwelves(Cells[j].OffsetPercentage, 0);
					if (Cells[j].WidthIsDefault)
					{
						if (widthUsed + twelveOffset + 1 > 12)
							break;
						countAuto++;
						widthUsed += twelveOffset + 1;
						autoWidth -= twelveOffset;
					}
					else
					{
						uint twelveWidth = ResponsiveSizes.GetTwelves(Cells[j].WidthPercentage, 1);
						if (widthUsed + twelveOffset + twelveWidth > 12)
							break;
						widthUsed += twelveOffset + twelveWidth;
						autoWidth -= twelveOffset + twelveWidth;
					}
				}
				// autoWidth is at least countAuto, so each default cell gets at least one twelfth;
				// the remainder goes to the earliest ones. Five default cells: 12 / 5 = 2, mod 2,
				// giving 3, 3, 2, 2, 2 twelfths (25, 25, 17, 17, 17 percent).
				if (countAuto > 0)
				{
					uint autoWidthDivided = autoWidth / countAuto;
					uint mod = autoWidth - countAuto * autoWidthDivided;
					for (int k = i; k < j; k++)
					{
						if (Cells[k].WidthIsDefault)
						{
							uint mult = autoWidthDivided;
							if (mod > 0)
							{
								mult++;
								mod--;
							}
							Cells[k].WidthPercentage = (uint)Math.Round((mult) * 100.0 / 12);
						}
					}
				}
				// A cell that overflows a line on its own leaves j unchanged, so it is stepped
				// past to keep the loop moving.
				if (i == j)
					j++;
			}
			NumerateMove();
		}

		internal void CleanDefaults()
		{
			foreach (ResponsiveCellValues cell in Cells)
				cell.CleanDefaults();
		}

		internal bool IsDefault
		{
			get
			{
				return Cells.All(p => p.IsDefault);
			}
		}

		/// <summary>
		/// After normalizing to 1..n, scanning from the end while the expected position exceeds 1,
		/// a cell matching it is flagged default and the expectation drops; positions 1, 2, 3 flag
		/// the last two.
		/// </summary>
		internal void RemoveDefaults()
		{
			if (!MoveIsDefault)
			{
				NormalizeMove();
				List<ResponsiveCellValues> inverso = new List<ResponsiveCellValues>(Cells);
				inverso.Reverse();
				int lastOrder = inverso.Count;
				foreach (ResponsiveCellValues cell in inverso)
				{
					if (lastOrder == 1)
						break;
					if (cell.MovePosition == lastOrder)
					{
						cell.MoveIsDefault = true;
						lastOrder--;
					}
				}
			}
			for (int i = Cells.Count - 1; i >= 0 && Cells[i].IsDefault; i--)
				Cells.RemoveAt(i);
		}

		private void NormalizeMove()
		{
			NumerateMove();
			List<ResponsiveCellValues> cells = new List<ResponsiveCellValues>(Cells);
			cells.Sort(delegate(ResponsiveCellValues x, ResponsiveCellValues y) { return x.MovePosition - y.MovePosition; });
			int i = 1;
			foreach (ResponsiveCellValues cell in cells)
			{
				cell.MovePosition = i;
				i++;
			}
		}

		public bool IsNumberedMove(int cellsCount)
		{
			if (cellsCount > Cells.Count)
				return false;
			for (int i = 0; i < cellsCount; i++)
			{
				if (Cells[i].MovePosition == 0)
					return false;
			}
			return true;
		}

		public void NumerateMove()
		{
			NumerateMove(this.Cells);
		}

		/// <summary>
		/// All-default rows whose first cell is already numbered are left alone; otherwise
		/// all-default rows get 1..n but stay flagged. Mixed rows number default cells after the
		/// highest position: 3, default, 1, default becomes 3, 4, 1, 5.
		/// </summary>
		public static void NumerateMove(List<ResponsiveCellValues> cells)
		{
			if (cells.Count == 0)
				return;

			bool defaultAll = cells.All(v => v.MoveIsDefault);
			if (defaultAll && cells[0].MovePosition != 0)
				return;
			int start = 0;
			if (defaultAll)
			{
				foreach (ResponsiveCellValues cell in cells)
				{
					cell.MovePosition = ++start;
				}
			}
			else
			{
				foreach (ResponsiveCellValues cell in cells)
				{
					if (cell.MovePosition > start)
						start = cell.MovePosition;
				}
				foreach (ResponsiveCellValues cell in cells)
				{
					if (cell.MoveIsDefault)
					{
						cell.MoveIsDefault = false;
						cell.MovePosition = ++start;
					}
				}

			}
		}

		public bool MoveIsDefault
		{
			get
			{
				return Cells.All(v => v.MoveIsDefault);
			}
		}

		public ResponsiveRowsValues Clone()
		{
			ResponsiveRowsValues clone = new ResponsiveRowsValues();
			foreach (ResponsiveCellValues cell in m_Cells)
				clone.Cells.Add(cell.Clone());
			return clone;
		}

		public override bool Equals(object obj)
		{
			if (base.Equals(obj))
				return true;
			ResponsiveRowsValues val = obj as ResponsiveRowsValues;
			if (val == null)
				return false;
			return Cells.SequenceEqual(val.Cells);
		}

		public override int GetHashCode()
		{
			return Cells.Aggregate(0, (hash, val) => hash ^ val.GetHashCode());
		}

		/// <summary>
		/// The local is true when some cell has an explicit move; then positions above index shift
		/// up and the new cell takes index + 1, so 1, 2, 3 with an insert at 1 becomes 1, 2(new),
		/// 3, 4.
		/// </summary>
		internal void InsertCell(int index)
		{
			bool moveWasDefault = !MoveIsDefault;
			if (moveWasDefault)
				NormalizeMove();
			Cells.Insert(index, new ResponsiveCellValues());
			if (moveWasDefault)
			{
				foreach (ResponsiveCellValues cell in Cells)
				{
					if (cell.MovePosition > index)
						cell.MovePosition++;
				}
				Cells[index].MovePosition = index + 1;
				Cells[index].MoveIsDefault = false;
			}
		}

		/// <summary>
		/// Move positions are not renumbered; gaps stay until NormalizeMove runs.
		/// </summary>
		internal void DeleteCell(int index)
		{
			Cells.RemoveAt(index);
		}
	}
}
