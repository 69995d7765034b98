using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWith.Helpers
{
    /// <summary>
    /// Builds responsive layout data: scales hold rows, rows hold cells, and cell widths and
    /// offsets are percentages of the row.
    /// </summary>
    public static class AbstractForm
    {
        /// <summary>
        /// Create a cell
        /// </summary>
        /// <param name="row">Row that contains the cell</param>
        /// <param name="widthPercentage">Cell width</param>
        /// <param name="offsetPercentage">Cell offset</param>
        /// <param name="widthIsDefault">Use width from theme</param>
        /// <param name="offsetIsDefault">Use offset from theme</param>
        /// <returns>The new cell</returns>
        public static ResponsiveCellValues AddCell(ResponsiveRowsValues row, uint widthPercentage, bool widthIsDefault, uint offsetPercentage, bool offsetIsDefault)
        {
            // The cell is appended, so cells in a row keep the order of the calls.
            ResponsiveCellValues cell = new ResponsiveCellValues();
            cell.WidthPercentage = widthPercentage;
            cell.WidthIsDefault = widthIsDefault;
            cell.OffsetPercentage = offsetPercentage;
            cell.OffsetIsDefault = offsetIsDefault;
            row.Cells.Add(cell);
            return cell;
        }

        /// <summary>
        /// Add a responsive row that contains only one responsive cell
        /// </summary>
        /// <param name="widthPercentage">Percentage of the width of the row that will occupy the cell</param>
        /// <param name="offsetPercentage">Percentage of the row which will be offseted to the left</param>
        /// <returns>The new cell</returns>
        internal static ResponsiveCellValues AddSingleCellResponsiveRow(ResponsiveScaleValues scale, uint widthPercentage, uint offsetPercentage)
        {
            return AddSingleCellResponsiveRow(scale, widthPercentage, false, offsetPercentage, false);
        }

        /// <summary>
        /// Add a responsive row that contains only one responsive cell
        /// </summary>
        /// <param name="widthPercentage">Percentage of the width of the row that will occupy the cell</param>
        /// <param name="widthIsDefault">Use width from theme</param>
        /// <param name="offsetPercentage">Percentage of the row which will be offseted to the left</param>
        /// <param name="offsetIsDefault">Use offset from theme</param>
        /// <returns>The new cell</returns>
        internal static ResponsiveCellValues AddSingleCellResponsiveRow(ResponsiveScaleValues scale, uint widthPercentage, bool widthIsDefault, uint offsetPercentage, bool offsetIsDefault)
        {
            ResponsiveRowsValues row = new ResponsiveRowsValues();
            ResponsiveCellValues cell = AddCell(row, widthPercentage, widthIsDefault, offsetPercentage, offsetIsDefault);
            scale.Rows.Add(row);
            return cell;
        }

        /// <summary>
        /// Create responsive sizes with a given number of rows, and columns.
        /// The grid is fluid with automatic width.
        /// </summary>
        /// <param name="rows">Number of Rows</param>
        /// <param name="cols">Number of columns</param>
        /// <returns>The responsive sizes</returns>
        public static ResponsiveSizes SimpleResponsiveSizesHelper(uint rows, uint cols)
        {
            return SimpleResponsiveSizesHelper(rows, cols, ResponsiveScale.Fluid);
        }

        /// <summary>
        /// Create responsive sizes with a given number of rows, and columns.
        /// The grids width is automatic.
        /// </summary>
        /// <param name="rows">Number of rows</param>
        /// <param name="cols">Number of columns</param>
        /// <param name="scale">The scale to use.</param>
        /// <returns>The responsive sizes</returns>
        public static ResponsiveSizes SimpleResponsiveSizesHelper(uint rows, uint cols, ResponsiveScale scale)
        {
            return SimpleResponsiveSizesHelper(rows, cols, scale, 0);
        }

        /// <summary>
        /// Create responsive sizes with a given number of rows, and columns.
        /// </summary>
        /// <param name="rows">Number of rows</param>
        /// <param name="cols">Number of columns</param>
        /// <param name="scale">The scale to use.</param>
        /// <param name="minWidth">The minimum width of a cell</param>
        /// <returns>The responsive sizes</returns>
        public static ResponsiveSizes SimpleResponsiveSizesHelper(uint rows, uint cols, ResponsiveScale scale, uint minWidth)
        {
            // Builds one scale with the given number of rows, each holding cols cells of equal
            // width and a theme offset. A rows value of 0 gives a scale with no rows.
            ResponsiveSizes sizes = new ResponsiveSizes();
            ResponsiveScaleValues scaleValues = new ResponsiveScaleValues();
            scaleValues.Scale = scale;
            sizes.Values.Add(scaleValues);
            for (int i = 0; i < rows; ++i)
            {
                ResponsiveRowsValues rowValues = new ResponsiveRowsValues();
                scaleValues.Rows.Add(rowValues);
                // Integer division, so 3 columns give 33 each and 99 in total. cols must be at
                // least 1, since 0 throws DivideByZeroException.
                uint width = 100 / cols;

                // Raising to minWidth can push a row past 100. For example, 3 columns with
                // minWidth 50 give 150 in total.
                if (width < minWidth)
                {
                    width = minWidth;
                }

                for (int cc = 0; cc < cols; ++cc)
                {
                    AddCell(rowValues, width, false, 0, true);
                }
            }
            return sizes;
        }

        /// <summary>
        /// Adds a new scale to the responsive sizes
        /// </summary>
        /// <param name="sizes">Responsive sizes to update</param>
        /// <param name="scale">The scale</param>
        /// <returns>The scale just added</returns>
        public static ResponsiveScaleValues AddScaleValues(ResponsiveSizes sizes, ResponsiveScale scale)
        {
            // Appended to sizes.Values, so scales keep the order of the calls.
            ResponsiveScaleValues scaleValues = new ResponsiveScaleValues();
            scaleValues.Scale = scale;
            sizes.Values.Add(scaleValues);
            return scaleValues;
        }

    }
}
