/*
 * Builds the responsive sizes for the tabular layout on a single Fluid scale. Without actions it
 * is one row holding one cell, or two 50 cells when there are images. With actions, a full-width
 * first row comes before that second row.
 */
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWith.Helpers
{
    public static class TabularAbstractForm
    {
        /// <summary>
        /// Create responsive sizes to the WWP Tabular layout.
        /// The grid is fluid with automatic width.
        /// </summary>
        public static ResponsiveSizes MainTableResponsiveSizes(bool hasActions, bool hasImages)
        {
            if (!hasActions)
            {
                // hasImages picks 2 columns, and 100 / 2 gives two 50 cells; without images the
                // row has one 100 cell.
                return AbstractForm.SimpleResponsiveSizesHelper(1, hasImages ? 2u : 1u);
            }

            ResponsiveSizes sizes = new ResponsiveSizes();
            ResponsiveScaleValues scaleX1 = new ResponsiveScaleValues();
            scaleX1.Scale = ResponsiveScale.Fluid;
            sizes.Values.Add(scaleX1);
            ResponsiveRowsValues row = new ResponsiveRowsValues();
            scaleX1.Rows.Add(row);
            AbstractForm.AddCell(row, 100, false, 0, true);

            ResponsiveRowsValues secRow = new ResponsiveRowsValues();
            scaleX1.Rows.Add(secRow);
            if (hasImages)
            {
                AbstractForm.AddCell(secRow, 50, false, 0, true);
                AbstractForm.AddCell(secRow, 50, false, 0, true);
            }
            else
            {
                AbstractForm.AddCell(secRow, 100, false, 0, true);
            }

            return sizes;
        }
    }

}
