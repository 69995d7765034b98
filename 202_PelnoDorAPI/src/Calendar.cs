/*
 * Wraps a working-time calendar identified by a short id. Name and Description call LoadIfNeeded
 * before they return, and the overridden Load asks GXInterop to fill this instance. Each date
 * query passes the whole instance to GXInterop and returns its answer unchanged. Load(id) and
 * LoadByName point the object at another id and end with Invalidate.
 */
using System;
using GeneXus.Application;

namespace PelnoDor.API
{
	public class Calendar : LazyLoading
	{
		private Int16 _id;
		private String _name;
		private string _description;
		public Calendar() { }
		public Calendar(IGxContext context) : base(context) { }
		internal Calendar(IGxContext context, Int16 id) : base(context)
		{
			this._id = id;
		}
		public Int16 Id
		{
			get { return _id; }
		}
		public String Name
		{
			get
			{
				// Name is loaded on first read, like Description.
				this.LoadIfNeeded();
				return _name;
			}
		}
		public String Description
		{
			get
			{
				this.LoadIfNeeded();
				return _description;
			}
		}
		internal override bool Load()
		{
			this.GXInterop.CalendarLoad(this);
			return base.Load();
		}
		/// <summary>
		/// Interop-facing setter: it stores all three values, then calls base.Load without calling
		/// CalendarLoad again.
		/// </summary>
		internal void Load(Int16 id, string name, string description)
		{
			_id = id;
			_name = name;
			_description = description;
			base.Load();
		}
		public void Load(Int16 id)
		{
			_id = id;

			this.GXInterop.CalendarLoad(this);
			// The error is set to 0 whatever CalendarLoad did, because its result is not read
			// here.
			_error = new Error(GXContext, 0);
			this.Invalidate();
		}
		public void LoadByName(string name)
		{
			Calendar c;
			// The lookup passes an empty session string. Only the found calendar's Id is copied,
			// and a null c throws when c.Id is read.
			Int16 error = GXInterop.ServerGetCalendarByName("", name, out c);
			_error = new Error(GXContext, error);
			_id = c.Id;
			this.Invalidate();
		}
		public bool isHoliday(DateTime date)
		{
			return this.GXInterop.CalendarIsHoliday(this, date);
		}
		public bool isWeekend(DateTime date)
		{
			return this.GXInterop.CalendarIsWeekend(this, date);
		}
		public bool isWorkday(DateTime date)
		{
			return this.GXInterop.CalendarIsWorkday(this, date);
		}
		public DateTime FirstWorkdayInMonth(Int16 month, Int16 year)
		{
			return this.GXInterop.CalendarFirstWorkdayInMonth(this, month, year);
		}
		public DateTime LastWorkdayInMonth(Int16 month, Int16 year)
		{
			return this.GXInterop.CalendarLastWorkdayInMonth(this, month, year);
		}
		public DateTime NextWorkday(DateTime date)
		{
			return this.GXInterop.CalendarNextWorkday(this, date);
		}
		public DateTime Workday(DateTime date, Int16 days)
		{
			return this.GXInterop.CalendarWorkday(this, date, days);
		}
		public DateTime Worktime(DateTime date, Int64 seconds)
		{
			return this.GXInterop.CalendarWorktime(this, date, seconds);
		}
		public Int64 WorkdayDuration(DateTime date)
		{
			return this.GXInterop.CalendarWorkdayDuration(this, date);
		}
		public Int16 WorkdaysBetweenDates(DateTime startDate, DateTime endDate)
		{
			return this.GXInterop.CalendarWorkdaysBetweenDates(this, startDate, endDate);
		}
	}
}
