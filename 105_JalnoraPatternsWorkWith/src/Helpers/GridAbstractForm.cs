/*
 * Builds the responsive size layouts for the tables of a grid page from a few flags, using
 * AbstractForm to create scales, rows and cells. Each method returns a new ResponsiveSizes whose
 * scales hold rows of cells with width percentages; every cell here gets offset 0 with the offset
 * taken as default. MainTableResponsiveSizes splits the main table when there is an advanced area.
 * GridTableResponsiveSizes lays out the title, actions, search field and grid rows. The last two
 * methods wrap SimpleResponsiveSizesHelper for one column or for one row of items.
 */
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWith.Helpers
{
    public static class GridAbstractForm
    {
        /// <summary>
        /// Create responsive sizes to the Main Table of WWP base. From the abstract grid form.
        /// The grid is fluid with automatic width.
        /// </summary>
        /// <returns>the responsive sizes</returns>
        public static ResponsiveSizes MainTableResponsiveSizes(bool hasAdvancedArea)
        {
            // Without an advanced area the result is one Fluid scale with a single full-width
            // cell. With one, the Fluid row is split 25/75, and an added md scale splits its own
            // row 17/83.
            ResponsiveSizes sizes = new ResponsiveSizes();
            ResponsiveScaleValues scaleX1 = new ResponsiveScaleValues();
            scaleX1.Scale = ResponsiveScale.Fluid;
            sizes.Values.Add(scaleX1);
            ResponsiveRowsValues row = new ResponsiveRowsValues();
            if (hasAdvancedArea)
            {
                scaleX1.Rows.Add(row);
                AbstractForm.AddCell(row, 25, false, 0, true);
                AbstractForm.AddCell(row, 75, false, 0, true);

                ResponsiveScaleValues scaleXs = new ResponsiveScaleValues();
                scaleXs.Scale = ResponsiveScale.md;
                sizes.Values.Add(scaleXs);
                ResponsiveRowsValues rowXs = new ResponsiveRowsValues();
                scaleXs.Rows.Add(rowXs);
                AbstractForm.AddCell(rowXs, 17, false, 0, true);
                AbstractForm.AddCell(rowXs, 83, false, 0, true);
            }
            else
            {
                scaleX1.Rows.Add(row);
                AbstractForm.AddCell(row, 100, false, 0, true);
            }
            return sizes;
        }

        /// <summary>
        /// Create responsive sizes to the grid selection.
        /// The grid is fluid with automatic width.
        /// </summary>
        public static ResponsiveSizes GridTableResponsiveSizes(bool hasSearchField, bool hasOutOfGridActions, bool hasTitle, bool hasAdvancedBar)
        {
            // Scales are added as xs (scaleX1), Fluid (scaleXs), sm and md. Each first gets a
            // single cell whose width and offset are both left to the default, and every later row
            // follows it.
            ResponsiveSizes sizes = new ResponsiveSizes();
            /// The order is important: first xs, then sm, md, lg.
            ResponsiveScaleValues scaleX1 = AbstractForm.AddScaleValues(sizes, ResponsiveScale.xs);
            ResponsiveScaleValues scaleXs = AbstractForm.AddScaleValues(sizes, ResponsiveScale.Fluid);
            ResponsiveScaleValues scaleSm = AbstractForm.AddScaleValues(sizes, ResponsiveScale.sm);
            ResponsiveScaleValues scaleMd = AbstractForm.AddScaleValues(sizes, ResponsiveScale.md);

            AbstractForm.AddSingleCellResponsiveRow(scaleX1, 0, true, 0, true);
            AbstractForm.AddSingleCellResponsiveRow(scaleXs, 0, true, 0, true);
            AbstractForm.AddSingleCellResponsiveRow(scaleSm, 0, true, 0, true);
            AbstractForm.AddSingleCellResponsiveRow(scaleMd, 0, true, 0, true);

            // Title and actions share one row on the Fluid scale; which cells it gets depends on
            // which of title, out-of-grid actions and advanced bar are present.
            if (hasTitle || hasOutOfGridActions)
            {
                ResponsiveRowsValues rowX1Title = new ResponsiveRowsValues();
                scaleXs.Rows.Add(rowX1Title);

                if (hasTitle && hasOutOfGridActions == true)
                {
                    // With title, actions and advanced bar, xs gets a row of 83, 17 and 100 cells.
                    // The Fluid title row gets 50, a hidden default-width cell, and 50. sm and md
                    // get two default cells, the second one hidden.
                    if (hasAdvancedBar)
                    {
                        ResponsiveRowsValues rowX1Actions = new ResponsiveRowsValues();
                        scaleX1.Rows.Add(rowX1Actions);
                        AbstractForm.AddCell(rowX1Actions, 83, false, 0, true);
                        AbstractForm.AddCell(rowX1Actions, 17, false, 0, true);
                        AbstractForm.AddCell(rowX1Actions, 100, false, 0, true);

                        AbstractForm.AddCell(rowX1Title, 50, false, 0, true);
                        ResponsiveCellValues cellTitleX1 = AbstractForm.AddCell(rowX1Title, 0, true, 0, true);
                        // Visible false together with VisibleIsDefault false hides the cell; the
                        // same pair is set on every hidden cell in this method.
                        cellTitleX1.Visible = false;
                        cellTitleX1.VisibleIsDefault = false;
                        AbstractForm.AddCell(rowX1Title, 50, false, 0, true);

                        ResponsiveRowsValues rowTitleSmMd = new ResponsiveRowsValues();
                        // The same row object is added to both sm and md, so the cells added to it
                        // next appear in both scales.
                        scaleSm.Rows.Add(rowTitleSmMd);
                        scaleMd.Rows.Add(rowTitleSmMd);
                        AbstractForm.AddCell(rowTitleSmMd, 0, true, 0, true);
                        ResponsiveCellValues cellTitleSmMd = AbstractForm.AddCell(rowTitleSmMd, 0, true, 0, true);
                        cellTitleSmMd.Visible = false;
                        cellTitleSmMd.VisibleIsDefault = false;
                    }
                    else
                    {
                        AbstractForm.AddCell(rowX1Title, 50, false, 0, true);
                        AbstractForm.AddCell(rowX1Title, 50, false, 0, true);
                    }
                }
                else if (hasAdvancedBar)
                {
                    // Reached when exactly one of title and out-of-grid actions is present along
                    // with the advanced bar. With the title, xs gets an 83 cell, and both the
                    // Fluid title row and the shared sm/md row get a default cell followed by a
                    // hidden one. With only actions, each of those two rows gets just a hidden
                    // cell.
                    if (hasTitle)
                    {
                        ResponsiveRowsValues rowX1Actions = new ResponsiveRowsValues();
                        scaleX1.Rows.Add(rowX1Actions);
                        AbstractForm.AddCell(rowX1Actions, 83, false, 0, true);
                        AbstractForm.AddCell(rowX1Title, 0, true, 0, true);
                        ResponsiveCellValues cellTitleX1 = AbstractForm.AddCell(rowX1Title, 0, true, 0, true);
                        cellTitleX1.Visible = false;
                        cellTitleX1.VisibleIsDefault = false;

                        ResponsiveRowsValues rowTitleSmMd = new ResponsiveRowsValues();
                        scaleSm.Rows.Add(rowTitleSmMd);
                        scaleMd.Rows.Add(rowTitleSmMd);
                        AbstractForm.AddCell(rowTitleSmMd, 0, true, 0, true);
                        ResponsiveCellValues cellTitleSmMd = AbstractForm.AddCell(rowTitleSmMd, 0, true, 0, true);
                        cellTitleSmMd.Visible = false;
                        cellTitleSmMd.VisibleIsDefault = false;
                    }
                    else
                    {
                        ResponsiveCellValues cellTitleX1 = AbstractForm.AddCell(rowX1Title, 0, true, 0, true);
                        cellTitleX1.Visible = false;
                        cellTitleX1.VisibleIsDefault = false;

                        ResponsiveRowsValues rowTitleSmMd = new ResponsiveRowsValues();
                        scaleSm.Rows.Add(rowTitleSmMd);
                        scaleMd.Rows.Add(rowTitleSmMd);
                        ResponsiveCellValues cellTitleSmMd = AbstractForm.AddCell(rowTitleSmMd, 0, true, 0, true);
                        cellTitleSmMd.Visible = false;
                        cellTitleSmMd.VisibleIsDefault = false;
                    }
                }
                else
                {
                    AbstractForm.AddCell(rowX1Title, 100, false, 0, true);
                }
            }
            else if (hasAdvancedBar)
            {
                // No title or actions but an advanced bar: xs gets a full-width row, while Fluid
                // and the shared sm/md row each get a single hidden cell.
                ResponsiveRowsValues rowX1Actions = new ResponsiveRowsValues();
                scaleX1.Rows.Add(rowX1Actions);
                AbstractForm.AddCell(rowX1Actions, 100, false, 0, true);

                ResponsiveRowsValues rowTitleSmMd = new ResponsiveRowsValues();
                scaleXs.Rows.Add(rowTitleSmMd);
                ResponsiveCellValues cellTitleXSm = AbstractForm.AddCell(rowTitleSmMd, 0, true, 0, true);
                cellTitleXSm.Visible = false;
                cellTitleXSm.VisibleIsDefault = false;

                rowTitleSmMd = new ResponsiveRowsValues();
                scaleSm.Rows.Add(rowTitleSmMd);
                scaleMd.Rows.Add(rowTitleSmMd);
                ResponsiveCellValues cellTitleSmMd = AbstractForm.AddCell(rowTitleSmMd, 0, true, 0, true);
                cellTitleSmMd.Visible = false;
                cellTitleSmMd.VisibleIsDefault = false;
            }

            // The search field row, when present, and the grid row are both full width. They are
            // the last rows of the Fluid scale, with the grid row always last.
            if (hasSearchField)
            {
                ResponsiveRowsValues rowSearchField = new ResponsiveRowsValues();
                scaleXs.Rows.Add(rowSearchField);

                AbstractForm.AddCell(rowSearchField, 100, false, 0, true);
            }

            ResponsiveRowsValues rowGrid = new ResponsiveRowsValues();
            scaleXs.Rows.Add(rowGrid);
            AbstractForm.AddCell(rowGrid, 100, false, 0, true);
            return sizes;
        }

        /// <summary>
        /// Create responsive sizes to the Main Table of WWP base for a single control (with all it's width).
        /// The grid is fluid with automatic width.
        /// </summary>
        /// <returns>the responsive sizes</returns>
        public static ResponsiveSizes AdvancedBarTableResponsiveSizes(uint count)
        {
            // Gives count rows of one cell each on the Fluid scale; 100 / 1 makes every cell 100
            // wide.
            return AbstractForm.SimpleResponsiveSizesHelper(count, 1);
        }

        /// <summary>
        /// Create the responsive sizes for the table with the orders columns with the
        /// scales xs and md.
        /// </summary>
        public static ResponsiveSizes OrdersTableResponsiveSizes(uint itemsCount)
        {
            // 100 / itemsCount is raised to the minimum width. For 4 items the Fluid cells become
            // max(25, 100) = 100 each and the md cells max(25, 50) = 50 each; for 1 item both are
            // 100.
            ResponsiveSizes sizes = AbstractForm.SimpleResponsiveSizesHelper(
                1, itemsCount, ResponsiveScale.Fluid, 100 /* = xs */);

            ResponsiveSizes tmp = AbstractForm.SimpleResponsiveSizesHelper(
                1, itemsCount, ResponsiveScale.md, 50);

            // The md scale is appended after the Fluid one, so the result holds two scales with
            // one row each.
            sizes.Values.AddRange(tmp.Values);
            return sizes;
        }
    }

}
