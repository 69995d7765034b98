using System.Collections.Generic;
using System.Linq;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// The responsive preview's placing of a row's cells: the cells in the order their move
	/// positions give, wrapped into rows of twelve twelfths.
	/// </summary>
	public static class ResponsiveSizesPreview
	{
		public const uint TwelfthsPerRow = 12;

		public interface ICellPaintInfo
		{
			int CellIndex { get; }
			int Move { get; }
			int MoveRow { get; set; }
			uint TotalWidth { get; }
		}

		/// <summary>
		/// Sorts the cells by their move position (1 first; a cell without one, 0, keeps its own
		/// place, its index + 1; ties keep the list's order) and gives each the row it falls in.
		/// </summary>
		public static void ApplyMove<T>(List<T> cells) where T : ICellPaintInfo
		{
			List<T> ordered = cells
				.Select((cell, index) => new { cell, index })
				.OrderBy(item => item.cell.Move != 0 ? item.cell.Move : item.cell.CellIndex + 1)
				.ThenBy(item => item.index)
				.Select(item => item.cell)
				.ToList();

			int row = 0;
			uint used = 0;
			foreach (T cell in ordered)
			{
				if (used > 0 && used + cell.TotalWidth > TwelfthsPerRow)
				{
					row++;
					used = 0;
				}
				cell.MoveRow = row;
				used += cell.TotalWidth;
			}

			cells.Clear();
			cells.AddRange(ordered);
		}
	}
}
