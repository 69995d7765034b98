/*
 * Holds every row of one scale plus a scale-wide default label width, and fills the scale's
 * defaults either from scratch or from another scale passed as last. cells[i] gives how many cells
 * row i shows. Rows and cells are edited by index through calls that ignore positions at or past
 * the end, and RemoveDefaults trims the scale before saving.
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
	public class ResponsiveScaleValues
	{
		public ResponsiveScale Scale { get; set; }
		public List<ResponsiveRowsValues> Rows { get { return m_Rows; } }
		private readonly List<ResponsiveRowsValues> m_Rows = new List<ResponsiveRowsValues>();
		public uint DefaultLabelWidthPercentage = ResponsiveCellValues.LABEL_WIDTH_DEFAULT;
		public bool DefaultLabelWidthIsDefault = true;

		/// <summary>
		/// Without last, a row exists for each entry of cells and widths come from the grid. With
		/// last, non-extra-small rows holding an explicit width or offset are laid out again, other
		/// matching rows inherit, surplus rows reset, and rows only last has are added and copied.
		/// </summary>
		internal void ProgateDefaults(ResponsiveScaleValues last, int[] cells)
		{
			if (last == null)
			{
				for (int i = 0; i < cells.Length; i++)
				{
					if (i >= Rows.Count)
						Rows.Add(new ResponsiveRowsValues());
					if (Scale == ResponsiveScale.ExtraSmall)
					{
						Rows[i].PropagateDefaultsXS(cells[i]);
					}
					else
					{
						Rows[i].PropagateDefaults(cells[i]);
					}
				}
			}
			else
			{
				int i = 0;
				for (; i < Rows.Count; i++)
				{
					if ((last != null) && (i < last.Rows.Count))
					{
						if (Scale != ResponsiveScale.ExtraSmall && i < cells.Length)
						{
							if (Rows[i].Cells.Any(cell => !cell.WidthIsDefault || !cell.OffsetIsDefault))
							{
								Rows[i].PropagateDefaults(cells[i]);
								continue;
							}
						}
						Rows[i].PropagateDefaults(last.Rows[i]);
					}
					else
						Rows[i].CleanDefaults();
				}

				if (last != null)
				{
					for (; i < last.Rows.Count; i++)
					{
						Rows.Add(new ResponsiveRowsValues());
						Rows[i].PropagateDefaults(last.Rows[i]);
					}
				}
			}

			// Extra-small defaults labels to 100 percent; other scales take last's value or 25.
			// That value reaches default cells only without last or when set explicitly, since
			// otherwise cells already inherited label widths from last's cells.
			if (DefaultLabelWidthIsDefault)
			{
				if (Scale == ResponsiveScale.ExtraSmall)
					DefaultLabelWidthPercentage = ResponsiveCellValues.LABEL_WIDTH_DEFAULT_XS;
				else
					DefaultLabelWidthPercentage = last != null ? last.DefaultLabelWidthPercentage : ResponsiveCellValues.LABEL_WIDTH_DEFAULT;
			}
			if (last == null || !DefaultLabelWidthIsDefault)
			{
				foreach (ResponsiveRowsValues row in Rows)
				{
					foreach (ResponsiveCellValues cell in row.Cells)
					{
						if (cell.LabelWidthIsDefault)
							cell.LabelWidthPercentage = DefaultLabelWidthPercentage;
					}
				}
			}
		}

		internal bool IsDefault
		{
			get
			{
				if (DefaultLabelWidthIsDefault)
					return Rows.All(p => p.IsDefault);
				return false;
			}
		}

		/// <summary>
		/// Trailing fully default rows are removed first, then each remaining row drops its own
		/// trailing default cells.
		/// </summary>
		internal void RemoveDefaults()
		{
			for (int i = Rows.Count - 1; i >= 0 && Rows[i].IsDefault; i--)
				Rows.RemoveAt(i);
			for (int i = Rows.Count - 1; i >= 0; i--)
				Rows[i].RemoveDefaults();
		}

		internal void InsertRow(int index)
		{
			// Only an index before the end is accepted, so this cannot append a row.
			if (index < m_Rows.Count)
				m_Rows.Insert(index, new ResponsiveRowsValues());
		}

		internal void DeleteRow(int index)
		{
			if (index < m_Rows.Count)
				m_Rows.RemoveAt(index);
		}

		internal void InsertCell(TableLayoutPanelCellPosition pos)
		{
			if (pos.Row < m_Rows.Count && pos.Column < m_Rows[pos.Row].Cells.Count)
				m_Rows[pos.Row].InsertCell(pos.Column);
		}

		internal void DeleteCell(TableLayoutPanelCellPosition pos)
		{
			if (pos.Row < m_Rows.Count && pos.Column < m_Rows[pos.Row].Cells.Count)
				m_Rows[pos.Row].DeleteCell(pos.Column);
		}

		public ResponsiveScaleValues Clone()
		{
			ResponsiveScaleValues clone = new ResponsiveScaleValues();
			clone.Scale = Scale;
			clone.DefaultLabelWidthIsDefault = DefaultLabelWidthIsDefault;
			clone.DefaultLabelWidthPercentage = DefaultLabelWidthPercentage;
			foreach (ResponsiveRowsValues row in m_Rows)
				clone.Rows.Add(row.Clone());
			return clone;
		}

		/// <summary>
		/// DefaultLabelWidthPercentage and its flag are not compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (base.Equals(obj))
				return true;
			ResponsiveScaleValues val = obj as ResponsiveScaleValues;
			if (val == null)
				return false;
			return (Scale == val.Scale) && Rows.SequenceEqual(val.Rows);
		}

		public override int GetHashCode()
		{
			return Scale.GetHashCode() ^ Rows.Aggregate(0, (hash, val) => hash ^ val.GetHashCode());
		}
	}
}
