using System.Drawing;
using CaldaTro.Common.Parts.Form.DOM;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// Text-mode layouts place controls on a character grid: one column is TextGridSize.Width pixels wide and one
	/// row TextGridSize.Height pixels high (the form's text grid). Written from the callers (report editor, the
	/// knowledge manager's conversion of earlier layouts).
	/// </summary>
	public static class TextMode
	{
		public static Size TextGridSize
		{
			get { return FormClass.TextGridSize; }
		}

		public static int PixelToColumnX(int x)
		{
			return x / TextGridSize.Width;
		}

		public static int PixelToRowY(int y)
		{
			return y / TextGridSize.Height;
		}

		public static int PixelsToColumnsWidth(int width)
		{
			return width / TextGridSize.Width;
		}

		public static int PixelsToRowsHeight(int height)
		{
			return height / TextGridSize.Height;
		}

		public static int ColumnToPixelX(int column)
		{
			return column * TextGridSize.Width;
		}

		public static int RowToPixelY(int row)
		{
			return row * TextGridSize.Height;
		}

		public static int ColumnsToPixelsWidth(int columns)
		{
			return columns * TextGridSize.Width;
		}

		public static int RowsToPixelsHeight(int rows)
		{
			return rows * TextGridSize.Height;
		}
	}
}
