/*
 * Builds the responsive sizes for a view layout with a Fluid scale and an xs scale. Both get a
 * title row, one row per attribute and a final actions row. Fluid uses half-width cells where xs
 * uses full-width ones.
 */
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWith.Helpers
{
    public static class ViewAbstractForm
    {
        /// <summary>
        /// Create responsive sizes to the View layout.
        /// The grid is fluid with automatic width.
        /// </summary>
        public static ResponsiveSizes MainTableResponsiveSizes(int attsCount)
        {
            ResponsiveSizes sizes = new ResponsiveSizes();
            ResponsiveScaleValues scaleX1 = new ResponsiveScaleValues();
            scaleX1.Scale = ResponsiveScale.Fluid;
            sizes.Values.Add(scaleX1);
            ResponsiveScaleValues scaleXs = new ResponsiveScaleValues();
            scaleXs.Scale = ResponsiveScale.xs;
            sizes.Values.Add(scaleXs);

            ResponsiveRowsValues title = new ResponsiveRowsValues();
            scaleX1.Rows.Add(title);
            AbstractForm.AddCell(title, 50, false, 0, true);
            AbstractForm.AddCell(title, 50, false, 0, true);

            ResponsiveRowsValues xsTitle = new ResponsiveRowsValues();
            scaleXs.Rows.Add(xsTitle);
            AbstractForm.AddCell(xsTitle, 100, false, 0, true);
            AbstractForm.AddCell(xsTitle, 100, false, 0, true);

            // For attsCount 3, each scale ends with 5 rows: title, three attribute rows and
            // actions. A zero or negative count leaves only the title and actions rows.
            for (int i = 0; i < attsCount; ++i)
            {
                ResponsiveRowsValues row1 = new ResponsiveRowsValues();
                scaleX1.Rows.Add(row1);
                AbstractForm.AddCell(row1, 50, false, 0, true);

                ResponsiveRowsValues row2 = new ResponsiveRowsValues();
                scaleXs.Rows.Add(row2);
                AbstractForm.AddCell(row2, 100, false, 0, true);
            }

            // One actions row object is shared by both scales, so its single full-width cell
            // belongs to each of them.
            ResponsiveRowsValues actions = new ResponsiveRowsValues();
            scaleX1.Rows.Add(actions);
            scaleXs.Rows.Add(actions);

            AbstractForm.AddCell(actions, 100, false, 0, true);
            return sizes;
        }
    }

}
