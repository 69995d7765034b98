/*
 * Adapts one query element's format settings to plain strings and booleans, reading and writing
 * straight through to the wrapped QueryElementFormat. Enum-backed settings are exposed as their
 * member names and parsed back case-insensitively, while Axis uses its own plural spellings. Every
 * setter assigns first and then flags the owning query structure part as dirty through
 * Parent.QueryStructurePart, so any change made here marks that part as changed.
 */
using System;
using Jalnora.GXplorer.Common.Parts;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;
using Jalnora.Patterns.WorkWithDevices;
using Jalnora.Patterns.WorkWithDevices.Model;
using Jalnora.GXplorer.Runtime;

namespace CaldaTro.WebIdeProxy.Parts
{
	public class GxQueryElementFormat
	{
		/// <summary>
		/// Every member dereferences this, and the parameterless constructor leaves it null, so
		/// properties can only be used on instances built by the internal constructor.
		/// </summary>
		private QueryElementFormat m_queryElementFormat;
		
		internal GxQueryElementFormat(QueryElementFormat queryElementFormat)
		{
			m_queryElementFormat = queryElementFormat;
		}

		public GxQueryElementFormat()
		{
		}

		public String Axis
		{
			get
			{
				// Only Row, Column, Page and Data have names of their own; any other axis value
				// reads as "Hidden".
				switch(m_queryElementFormat.Axis)
				{
                    case QueryElementAxis.Row: return "Rows";
                    case QueryElementAxis.Column: return "Columns";
                    case QueryElementAxis.Page: return "Pages";
                    case QueryElementAxis.Data: return "Data";
                    default: return "Hidden";
				}
			}
			set
			{
				// Matching ignores case, so "rows" and "ROWS" both give Row. Any unrecognised text
				// falls to Hidden rather than failing, including the singular "Row". A null value
				// throws before anything is assigned.
				switch(value.ToUpper())
				{
                    case "ROWS": m_queryElementFormat.Axis = QueryElementAxis.Row; break;
                    case "COLUMNS": m_queryElementFormat.Axis = QueryElementAxis.Column; break;
                    case "PAGES": m_queryElementFormat.Axis = QueryElementAxis.Page; break;
                    case "DATA": m_queryElementFormat.Axis = QueryElementAxis.Data; break;
                    default: m_queryElementFormat.Axis = QueryElementAxis.Hidden; break;
				}
				// This runs for every non-null input, so a value that maps to Hidden still marks
				// the part dirty.
				m_queryElementFormat.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public bool CanDragToPages
		{
			get { return m_queryElementFormat.CanDragToPages; }
			set
			{
				m_queryElementFormat.CanDragToPages = value;
				m_queryElementFormat.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String Picture
		{
			get { return m_queryElementFormat.Picture; }
			set
			{
				m_queryElementFormat.Picture = value;
				m_queryElementFormat.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String Order
		{
			get { return m_queryElementFormat.OrderType.ToString(); }
			set
			{
				// Enum.Parse with ignoreCase true accepts any casing of a member name, so the
				// getter's ToString output round-trips. An unknown name throws ArgumentException
				// before the dirty flag is set, which leaves the element unchanged.
				m_queryElementFormat.OrderType = (QueryElementOrderType)Enum.Parse(typeof(QueryElementOrderType), value, true);
				m_queryElementFormat.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String CustomOrder
		{
			get { return m_queryElementFormat.OrderValues; }
			set
			{
				m_queryElementFormat.OrderValues = value;
				m_queryElementFormat.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String ExpandCollapse
		{
			get { return m_queryElementFormat.ExpandCollapse.ToString(); }
			set
			{
				// The parsing rule is the same as for Order: member names match in any case, and
				// unknown text throws without marking the part dirty.
				m_queryElementFormat.ExpandCollapse = (QueryElementExpandCollapse)Enum.Parse(typeof(QueryElementExpandCollapse), value, true);
				m_queryElementFormat.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String ExpandedValues
		{
			get { return m_queryElementFormat.ExpandedValues; }
			set
			{
				m_queryElementFormat.ExpandedValues = value;
				m_queryElementFormat.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String FilterType
		{
			get { return m_queryElementFormat.FilterType.ToString(); }
			set
			{
				m_queryElementFormat.FilterType = (QueryElementFilterType)Enum.Parse(typeof(QueryElementFilterType), value, true);
				m_queryElementFormat.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String ShowedValues
		{
			get { return m_queryElementFormat.ShowedValues; }
			set
			{
				m_queryElementFormat.ShowedValues = value;
				m_queryElementFormat.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String	Subtotals	
		{
			get { return m_queryElementFormat.Subtotals.ToString(); }
			set
			{
				m_queryElementFormat.Subtotals = (QueryElementSubtotals)Enum.Parse(typeof(QueryElementSubtotals), value, true);
				m_queryElementFormat.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String Style
		{
			get { return m_queryElementFormat.Style; }
			set
			{
				m_queryElementFormat.Style = value;
				m_queryElementFormat.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String ValuesStyles
		{
			get { return m_queryElementFormat.ValuesStyles; }
			set
			{
				m_queryElementFormat.ValuesStyles = value;
				m_queryElementFormat.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String ConditionalStyles
		{
			get { return m_queryElementFormat.ConditionalStyles; }
			set
			{
				m_queryElementFormat.ConditionalStyles = value;
				m_queryElementFormat.Parent.QueryStructurePart.Dirty = true;
			}
		}
	}
}
