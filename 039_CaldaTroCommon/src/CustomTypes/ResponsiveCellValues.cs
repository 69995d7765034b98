/*
 * Holds one cell's layout settings for one scale: width, label width and offset percentages, a
 * move position and visibility, each paired with a flag saying whether it is still a default.
 * Callers either copy values from the matching cell of another scale into the default-flagged
 * fields with PropagateDefaults, or reset those fields to the built-in constants with
 * CleanDefaults. Explicit values are never touched by either. Equality and hashing look only at
 * the values, not at the flags.
 */
using System;
using System.Windows.Forms;
using Jayrock.Json.Conversion;
using Jayrock.Json;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.CustomTypes
{
	public class ResponsiveCellValues
	{
		private const uint WIDTH_DEFAULT = 100;
		internal const uint LABEL_WIDTH_DEFAULT_XS = 100;
		internal const uint LABEL_WIDTH_DEFAULT = 25;
		private const uint OFFSET_DEFAULT = 0;
		internal const int MOVE_DEFAULT = 0;
		private const bool VISIBLE_DEFAULT = true;

		public uint WidthPercentage = WIDTH_DEFAULT;
		public bool WidthIsDefault = true;

		public uint LabelWidthPercentage = LABEL_WIDTH_DEFAULT;
		public bool LabelWidthIsDefault = true;

		public uint OffsetPercentage = OFFSET_DEFAULT;
		public bool OffsetIsDefault = true;
		public int MovePosition = MOVE_DEFAULT;
		public bool MoveIsDefault = true;

		public bool Visible = VISIBLE_DEFAULT;
		public bool VisibleIsDefault = true;

		/// <summary>
		/// last must not be null. Only default-flagged fields are overwritten, and their flags stay
		/// true, so a later propagation or cleaning can replace the copied values again.
		/// </summary>
		internal void PropagateDefaults(ResponsiveCellValues last)
		{
			if (WidthIsDefault)
				WidthPercentage = last.WidthPercentage;
			if (LabelWidthIsDefault)
				LabelWidthPercentage = last.LabelWidthPercentage;
			if (OffsetIsDefault)
				OffsetPercentage = last.OffsetPercentage;
			if (MoveIsDefault)
				MovePosition = last.MovePosition;
			if (VisibleIsDefault)
				Visible = last.Visible;
		}

		/// <summary>
		/// The reverse of PropagateDefaults: default-flagged fields go back to the class constants,
		/// for example a default offset returns to 0 and a default width to 100.
		/// </summary>
		internal void CleanDefaults()
		{
			if (WidthIsDefault)
				WidthPercentage = WIDTH_DEFAULT;
			if (LabelWidthIsDefault)
				LabelWidthPercentage = LABEL_WIDTH_DEFAULT;
			if (OffsetIsDefault)
				OffsetPercentage = OFFSET_DEFAULT;
			if (MoveIsDefault)
				MovePosition = MOVE_DEFAULT;
			if (VisibleIsDefault)
				Visible = VISIBLE_DEFAULT;
		}

		/// <summary>
		/// True only when no field has been set explicitly; ResponsiveRowsValues relies on this to
		/// trim trailing cells.
		/// </summary>
		internal bool IsDefault
		{
			get
			{
				return WidthIsDefault && LabelWidthIsDefault && OffsetIsDefault && MoveIsDefault && VisibleIsDefault;
			}
		}

		public ResponsiveCellValues Clone()
		{
			return new ResponsiveCellValues
			{
				WidthPercentage = this.WidthPercentage,
				WidthIsDefault = this.WidthIsDefault,
				LabelWidthPercentage = this.LabelWidthPercentage,
				LabelWidthIsDefault = this.LabelWidthIsDefault,
				OffsetPercentage = this.OffsetPercentage,
				OffsetIsDefault = this.OffsetIsDefault,
				MovePosition = this.MovePosition,
				MoveIsDefault = this.MoveIsDefault,
				Visible = this.Visible,
				VisibleIsDefault = this.VisibleIsDefault
			};
		}

		/// <summary>
		/// base.Equals is reference equality here and serves as a fast path. Two cells with the
		/// same values but different default flags compare equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (base.Equals(obj))
				return true;
			ResponsiveCellValues val = obj as ResponsiveCellValues;
			if (val == null)
				return false;
			return val.WidthPercentage.Equals(WidthPercentage) && val.LabelWidthPercentage.Equals(LabelWidthPercentage) && val.OffsetPercentage.Equals(OffsetPercentage) &&
				val.MovePosition.Equals(MovePosition) && val.Visible.Equals(Visible);
		}

		public override int GetHashCode()
		{
			return WidthPercentage.GetHashCode() ^ LabelWidthPercentage.GetHashCode() ^ OffsetPercentage.GetHashCode() ^ MovePosition.GetHashCode() ^ Visible.GetHashCode();
		}
	}
}
