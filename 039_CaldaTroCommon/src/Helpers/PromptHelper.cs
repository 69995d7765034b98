/*
 * Builds generated object names from a normalization table id, looks up objects by type and name,
 * and builds responsive layouts for several kinds of table. Each layout method returns a
 * ResponsiveSizes with a Small-scale entry, whose rows hold cells with width percentages. The grid
 * layout with filters adds further scales.
 */
using System;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Strings;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Helpers
{
	public static class PromptHelper
	{
		/// <summary>
		/// Table ids are written in base 36; for example, 100 = 2*36 + 28 gives the digits 2 and
		/// 28.
		/// </summary>
		private const int RADIX = 36;

		/// <summary>
		/// Layout of the name built by GetName: the two-character prefix "Gx", then a
		/// three-character table id, so any suffix starts at index 5.
		/// </summary>
		public const int PREFIX_LENGTH = 2;
		public const int TABLEID_LENGTH = 3;
		public const int SUFFIX_START = PREFIX_LENGTH + TABLEID_LENGTH;
		public const int SUFFIX_LENGTH = 1;

		public static string GetName(KBModel model, Guid type, int normalizationTableId, string parmSizeStr)
		{
			// The name is "Gx", then the table id, then parmSizeStr, then "w" for work panels or
			// "sd" for SD panels; other types get no suffix.
			return "Gx" + TableIdAsString(normalizationTableId) + parmSizeStr + (type == ObjClass.WorkPanel ? "w" : type == ObjClass.SDPanel ? "sd" : string.Empty);
		}


		public static string TableIdAsString(int normalizationTableId)
		{
			// The radix and the length TABLEID_LENGTH are passed to the converter, which produces
			// the table-id part of the name.
			return IntegerConverter.FromRadix(normalizationTableId, RADIX, TABLEID_LENGTH);
		}

		public static KBObject Get(KBModel model, Guid type, string name)
		{
			// Looks the object up by type and name and returns the first match, or null when there
			// is none.
			return model.Objects.GetByName(null, type, name).FirstOrDefault();
		}

		/// <summary>
		/// One row at Small scale: a 25% and a 75% cell when there are filters, otherwise a single
		/// full-width cell.
		/// </summary>
		public static ResponsiveSizes MainTableResponsiveSizes(bool hasFilters)
		{
			ResponsiveSizes responsiveSizes = new ResponsiveSizes();
			ResponsiveScaleValues scaleValues = new ResponsiveScaleValues { Scale = ResponsiveScale.Small };
			responsiveSizes.Values.Add(scaleValues);

			ResponsiveRowsValues rowsValues = new ResponsiveRowsValues();
			scaleValues.Rows.Add(rowsValues);
			if (hasFilters)
			{
				ResponsiveCellValues cellValues1 = new ResponsiveCellValues { WidthPercentage = 25, WidthIsDefault = false, OffsetPercentage = 0, OffsetIsDefault = true };
				rowsValues.Cells.Add(cellValues1);

				ResponsiveCellValues cellValues2 = new ResponsiveCellValues { WidthPercentage = 75, WidthIsDefault = false, OffsetPercentage = 0, OffsetIsDefault = true };
				rowsValues.Cells.Add(cellValues2);
			}
			else
			{
				ResponsiveCellValues cellValues = new ResponsiveCellValues() { WidthPercentage = 100, WidthIsDefault = false, OffsetPercentage = 0, OffsetIsDefault = true };
				rowsValues.Cells.Add(cellValues);
			}
			return responsiveSizes;
		}

		/// <summary>
		/// Adds one full-width row per requested row; zero or a negative count leaves the Small
		/// scale with no rows.
		/// </summary>
		public static ResponsiveSizes AdvancedBarTableResponsiveSizes(int rows)
		{
			ResponsiveSizes responsiveSizes = new ResponsiveSizes();
			ResponsiveScaleValues scaleValues = new ResponsiveScaleValues { Scale = ResponsiveScale.Small };
			responsiveSizes.Values.Add(scaleValues);

			for (int i = 0; i < rows; i++)
			{
				ResponsiveRowsValues rowsValues = new ResponsiveRowsValues();
				scaleValues.Rows.Add(rowsValues);

				ResponsiveCellValues cellValues = new ResponsiveCellValues { WidthPercentage = 100, WidthIsDefault = false, OffsetPercentage = 0, OffsetIsDefault = true };
				rowsValues.Cells.Add(cellValues);
			}
			return responsiveSizes;
		}

		/// <summary>
		/// Without filters, the Small scale holds only full-width rows. With filters, Extra Small,
		/// Medium and Large scales are added. The Extra Small scale gets a full-width row.
		/// </summary>
		public static ResponsiveSizes GridTableResponsiveSizes(bool hasFilters)
		{
			ResponsiveSizes responsiveSizes = new ResponsiveSizes();
			ResponsiveScaleValues scaleValues = new ResponsiveScaleValues { Scale = ResponsiveScale.Small };
			responsiveSizes.Values.Add(scaleValues);

			if (hasFilters)
			{
				ResponsiveScaleValues scaleValuesXSmall = new ResponsiveScaleValues { Scale = ResponsiveScale.ExtraSmall };
				responsiveSizes.Values.Add(scaleValuesXSmall);

				ResponsiveScaleValues scaleValuesMedium = new ResponsiveScaleValues { Scale = ResponsiveScale.Medium };
				responsiveSizes.Values.Add(scaleValuesMedium);

				ResponsiveScaleValues scaleValuesLarge = new ResponsiveScaleValues { Scale = ResponsiveScale.Large };
				responsiveSizes.Values.Add(scaleValuesLarge);

				ResponsiveRowsValues rowsValuesXs = new ResponsiveRowsValues();
				scaleValuesXSmall.Rows.Add(rowsValuesXs);

				ResponsiveCellValues cellValuesXs = new ResponsiveCellValues { WidthPercentage = 100, WidthIsDefault = false, OffsetPercentage = 0, OffsetIsDefault = true };
				rowsValuesXs.Cells.Add(cellValuesXs);

				ResponsiveRowsValues rowsValuesSmMdLg = new ResponsiveRowsValues();
				// A single row with one hidden cell is shared by the Small, Medium and Large
				// scales, so changing it affects all three.
				ResponsiveCellValues cellValuesHide = new ResponsiveCellValues { Visible = false, VisibleIsDefault = false };
				rowsValuesSmMdLg.Cells.Add(cellValuesHide);
				scaleValues.Rows.Add(rowsValuesSmMdLg);
				scaleValuesMedium.Rows.Add(rowsValuesSmMdLg);
				scaleValuesLarge.Rows.Add(rowsValuesSmMdLg);
			}

			ResponsiveRowsValues rowsValues = new ResponsiveRowsValues();
			scaleValues.Rows.Add(rowsValues);

			ResponsiveCellValues cellValues = new ResponsiveCellValues { WidthPercentage = 100, WidthIsDefault = false, OffsetPercentage = 0, OffsetIsDefault = true };
			rowsValues.Cells.Add(cellValues);

			scaleValues.Rows.Add(rowsValues);

			return responsiveSizes;
		}

		/// <summary>
		/// A Small scale whose rows are all the same single full-width row.
		/// </summary>
		public static ResponsiveSizes FilterTableResponsiveSizes()
		{
			ResponsiveSizes responsiveSizes = new ResponsiveSizes();
			ResponsiveScaleValues scaleValues = new ResponsiveScaleValues { Scale = ResponsiveScale.Small };
			responsiveSizes.Values.Add(scaleValues);


			ResponsiveRowsValues rowsValues = new ResponsiveRowsValues();
			scaleValues.Rows.Add(rowsValues);
			ResponsiveCellValues cellValues = new ResponsiveCellValues { WidthPercentage = 100, WidthIsDefault = false, OffsetPercentage = 0, OffsetIsDefault = true };
			rowsValues.Cells.Add(cellValues);

			scaleValues.Rows.Add(rowsValues);

			return responsiveSizes;
		}
	}
}
