using System.Drawing;
using Infragistics.Win.UltraWinGrid;

namespace Jalnora.Core.UI.InfragisticsHelpers
{
	/// <summary>
	/// The IDE's common settings of its grids.
	/// </summary>
	public static class UltraGridHelper
	{
		/// <summary>
		/// The IDE's grid look: window background, no border.
		/// </summary>
		public static void SetDefaultStyle(UltraGrid grid)
		{
			grid.BackColor = SystemColors.Window;
			grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
		}

		/// <summary>
		/// Clicking these columns' headers doesn't sort the rows; keys the band doesn't hold are
		/// skipped (the columns come with the grid's data).
		/// </summary>
		public static void DisableSortInColumns(UltraGrid grid, string[] keys)
		{
			ColumnsCollection columns = grid.DisplayLayout.Bands[0].Columns;
			foreach (string key in keys)
				foreach (UltraGridColumn column in columns)
					if (column.Key == key)
						column.SortIndicator = SortIndicator.Disabled;
		}
	}
}
