using System.Xml.Serialization;
using Jalnora.Architecture.Common.Services;
using System.ServiceModel;
using Jalnora.Common.Extensions;
using Jalnora.Common.Records;
using Jalnora.Common.Util;

namespace NormeTra.Common.Helpers
{
	/// <summary>
	/// Count of some data per KB alias, used for statistics reporting.
	/// </summary>
	public class StatisticsData
	{
		public string KBAlias
		{
			get;
			set;
		}
		public int DataCount
		{
			get;
			set;
		}
	}

	public class UserActivityData
	{
		public string UserName
		{
			get;
			set;
		}
		public int Commits
		{
			get;
			set;
		}

		public int Checkouts
		{
			get;
			set;
		}

		public int Updates
		{
			get;
			set;
		}

		/// <summary>
		/// Computed on each read, and never stored or settable.
		/// </summary>
		public int Total
		{
			get { return Commits + Checkouts + Updates; }
		}
	}

	/// <summary>
	/// One entry of a model's activity log (StatisticsManager.GetAllActivities): who did it and when, its text,
	/// whether it was a commit (and of which revision) or a lock operation.
	/// </summary>
	public class ActivityInfo
	{
		public string UserName { get; set; }
		public System.DateTime Date { get; set; }
		public string Data { get; set; }
		public bool IsCommit { get; set; }
		public string RevisionName { get; set; }
		public bool IsLockOperation { get; set; }
	}
}
