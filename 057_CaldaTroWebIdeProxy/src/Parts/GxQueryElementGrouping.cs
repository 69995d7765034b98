/*
 * Exposes the date-part grouping choices of one query element: year, semester, quarter, month and
 * day of week. Each is an on/off flag paired with a title string, and a HideValue flag is also
 * exposed. Every property passes straight through to the wrapped QueryElementGrouping, and every
 * setter then marks the parent's query structure part dirty so the edit is recorded.
 */
using System;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.Udm.Framework;
using Jalnora.Patterns.WorkWithDevices;
using Jalnora.Patterns.WorkWithDevices.Model;

namespace CaldaTro.WebIdeProxy.Parts
{
	public class GxQueryElementGrouping
	{
		/// <summary>
		/// Every getter and setter dereferences this, and the parameterless constructor leaves it
		/// null, so only instances created through the internal constructor can be read or written.
		/// </summary>
		private QueryElementGrouping m_queryElementGrouping;

		internal GxQueryElementGrouping(QueryElementGrouping queryElementGrouping)
		{
			m_queryElementGrouping = queryElementGrouping;
		}

		public GxQueryElementGrouping()
		{
		}

		public bool GroupByYear
		{
			get { return m_queryElementGrouping.GroupByYear; }
			set
			{
				// This wrapper writes only this one property, so a flag and its title are set by
				// separate calls.
				m_queryElementGrouping.GroupByYear = value;
				// The dirty flag is set after the value is assigned, and it is set even when the
				// new value equals the old one.
				m_queryElementGrouping.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String GroupByYearTitle
		{
			get { return m_queryElementGrouping.GroupByYearTitle; }
			set
			{
				m_queryElementGrouping.GroupByYearTitle = value;
				m_queryElementGrouping.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public bool GroupBySemester
		{
			get { return m_queryElementGrouping.GroupBySemester; }
			set
			{
				m_queryElementGrouping.GroupBySemester = value;
				m_queryElementGrouping.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String GroupBySemesterTitle
		{
			get { return m_queryElementGrouping.GroupBySemesterTitle; }
			set
			{
				m_queryElementGrouping.GroupBySemesterTitle = value;
				m_queryElementGrouping.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public bool GroupByQuarter
		{
			get { return m_queryElementGrouping.GroupByQuarter; }
			set
			{
				m_queryElementGrouping.GroupByQuarter = value;
				m_queryElementGrouping.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String GroupByQuarterTitle
		{
			get { return m_queryElementGrouping.GroupByQuarterTitle; }
			set
			{
				m_queryElementGrouping.GroupByQuarterTitle = value;
				m_queryElementGrouping.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public bool GroupByMonth
		{
			get { return m_queryElementGrouping.GroupByMonth; }
			set
			{
				m_queryElementGrouping.GroupByMonth = value;
				m_queryElementGrouping.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String GroupByMonthTitle
		{
			get { return m_queryElementGrouping.GroupByMonthTitle; }
			set
			{
				m_queryElementGrouping.GroupByMonthTitle = value;
				m_queryElementGrouping.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public bool GroupByDayOfWeek
		{
			get { return m_queryElementGrouping.GroupByDayOfWeek; }
			set
			{
				m_queryElementGrouping.GroupByDayOfWeek = value;
				m_queryElementGrouping.Parent.QueryStructurePart.Dirty = true;
			}
		}

		public String GroupByDayOfWeekTitle
		{
			get { return m_queryElementGrouping.GroupByDayOfWeekTitle; }
			set
			{
				m_queryElementGrouping.GroupByDayOfWeekTitle = value;
				m_queryElementGrouping.Parent.QueryStructurePart.Dirty = true;
			}
		}

		/// <summary>
		/// HideValue is independent of the date-part flags here, and this setter changes only
		/// HideValue before flagging the part dirty.
		/// </summary>
		public bool HideValue
		{
			get { return m_queryElementGrouping.HideValue; }
			set
			{
				m_queryElementGrouping.HideValue = value;
				m_queryElementGrouping.Parent.QueryStructurePart.Dirty = true;
			}
		}
	}
}
