using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using NormeTra.EFDataLayer.Helpers;
using NormeTra.Common.Catalog;
using NormeTra.Common.Helpers;

namespace NormeTra.Common
{
	/// <summary>
	/// Records what users do on a hosted knowledge base (commits, updates, checkouts, locks) in the storage's
	/// activity log (ActivityHelper, GXS_ActivityLog), and, for updates and locks, as operation events of the
	/// model (named LOCK, UNLOCK, STEALLOCK, UPDATE, CHECKOUT) with the objects involved.
	/// </summary>
	public static class StatisticsManager
	{
		public const string LOCK = "LOCK";
		public const string UPDATE = "UPDATE";
		public const string CHECKOUT = "CHECKOUT";
		public const string UNLOCK = "UNLOCK";
		public const string STEALLOCK = "STEALLOCK";

		private static void RegisterEvent(KBModel model, string name, ActionEventObjectList actions, string user)
		{
			string objects = null;
			if (actions != null)
			{
				using (StringWriter writer = new StringWriter())
				{
					new XmlSerializer(typeof(ActionEventObjectList)).Serialize(writer, actions);
					objects = writer.ToString();
				}
			}
			OperationEvent evt = new OperationEvent(model, objects);
			evt.Name = name;
			evt.OperationUser = model.KB.LoadKBUser(user);
			evt.Save();
		}

		public static void RegisterUpdate(KBModel model, ActionEventObjectList actions, string user)
		{
			RegisterEvent(model, UPDATE, actions, user);
		}

		public static void RegisterLock(KBModel model, ActionEventObjectList actions, string user)
		{
			RegisterEvent(model, LOCK, actions, user);
		}

		public static void RegisterUnLock(KBModel model, ActionEventObjectList actions, string user)
		{
			RegisterEvent(model, UNLOCK, actions, user);
		}

		public static void RegisterStealLock(KBModel model, ActionEventObjectList actions, string user)
		{
			RegisterEvent(model, STEALLOCK, actions, user);
		}

		private static void Register(string kbAlias, KBModel model, ActivityData.Activity activity, string user, Guid clientInstance, string additionalInfo, DateTime timestamp)
		{
			ActivityHelper.Isntance.Save(new ActivityData()
			{
				KBAlias = kbAlias,
				ModelId = model.Id,
				Operation = activity,
				Username = user,
				ClientInstance = clientInstance,
				AdditionalInfo = additionalInfo,
				Timestamp = timestamp
			});
		}

		public static void RegisterCommit(string kbAlias, KBModel model, string user, Guid clientInstance, string additionalInfo, DateTime timestamp)
		{
			Register(kbAlias, model, ActivityData.Activity.Commit, user, clientInstance, additionalInfo, timestamp);
		}

		public static void RegisterCommit(string kbAlias, KBModel model, string user, Guid clientInstance, string additionalInfo)
		{
			RegisterCommit(kbAlias, model, user, clientInstance, additionalInfo, DateTime.Now);
		}

		public static void RegisterUpdate(string kbAlias, KBModel model, string user, Guid clientInstance, DateTime timestamp)
		{
			Register(kbAlias, model, ActivityData.Activity.Update, user, clientInstance, null, timestamp);
		}

		public static void RegisterUpdate(string kbAlias, KBModel model, string user, Guid clientInstance)
		{
			RegisterUpdate(kbAlias, model, user, clientInstance, DateTime.Now);
		}

		public static void RegisterCheckout(string kbAlias, KBModel model, string user, Guid clientInstance, DateTime timestamp)
		{
			Register(kbAlias, model, ActivityData.Activity.Checkout, user, clientInstance, null, timestamp);
		}

		/// <summary>
		/// A lock, its release or its steal, told apart by the text ("Lock", "Release Lock", "Steal Lock").
		/// </summary>
		public static void RegisterLock(string kbAlias, KBModel model, string user, Guid clientInstance, string additionalInfo, DateTime timestamp)
		{
			Register(kbAlias, model, ActivityData.Activity.Lock, user, clientInstance, additionalInfo, timestamp);
		}

		public static void RegisterLock(string kbAlias, KBModel model, string user, Guid clientInstance, string additionalInfo)
		{
			RegisterLock(kbAlias, model, user, clientInstance, additionalInfo, DateTime.Now);
		}

		public static void RegisterUnLock(string kbAlias, KBModel model, string user, Guid clientInstance, string additionalInfo)
		{
			RegisterLock(kbAlias, model, user, clientInstance, additionalInfo, DateTime.Now);
		}

		public static void RegisterStealLock(string kbAlias, KBModel model, string user, Guid clientInstance, string additionalInfo)
		{
			RegisterLock(kbAlias, model, user, clientInstance, additionalInfo, DateTime.Now);
		}

		/// <summary>
		/// The name the catalogue holds the model's knowledge base under: the activity log is kept by it.
		/// </summary>
		private static string GetKBAlias(KBModel model)
		{
			return KBCatalogService.GetName(model.KB.Location);
		}

		/// <summary>
		/// The days (newest first, at most count) on which the activity was logged for the model, each as an
		/// operation event of that date whose Value is the number logged that day.
		/// </summary>
		private static IEnumerable<OperationEvent> GetByDay(KBModel model, ActivityData.Activity activity, int count)
		{
			return ToEvents(model, ActivityHelper.Isntance.GetOperationsByDate(GetKBAlias(model), model.Id, activity).Take(count));
		}

		private static IEnumerable<OperationEvent> GetByDate(KBModel model, ActivityData.Activity activity, DateTime from, DateTime to)
		{
			return ToEvents(model, ActivityHelper.Isntance.GetOperationsByDateTime(GetKBAlias(model), model.Id, activity, from, to));
		}

		private static IEnumerable<OperationEvent> ToEvents(KBModel model, IEnumerable<DateAgregator> days)
		{
			return days.Select(day => new OperationEvent(model) { Date = new DateTime(day.Year, day.Month, day.Day), Value = day.Count }).ToList();
		}

		public static IEnumerable<OperationEvent> GetCommitsByDay(KBModel model, int count)
		{
			return GetByDay(model, ActivityData.Activity.Commit, count);
		}

		public static IEnumerable<OperationEvent> GetCommitsByDate(KBModel model, DateTime from, DateTime to)
		{
			return GetByDate(model, ActivityData.Activity.Commit, from, to);
		}

		public static IEnumerable<OperationEvent> GetUpdatesByDay(KBModel model, int count)
		{
			return GetByDay(model, ActivityData.Activity.Update, count);
		}

		public static IEnumerable<OperationEvent> GetUpdatesByDate(KBModel model, DateTime from, DateTime to)
		{
			return GetByDate(model, ActivityData.Activity.Update, from, to);
		}

		public static IEnumerable<OperationEvent> GetCheckoutsByDay(KBModel model, int count)
		{
			return GetByDay(model, ActivityData.Activity.Checkout, count);
		}

		public static IEnumerable<OperationEvent> GetCheckoutsByDate(KBModel model, DateTime from, DateTime to)
		{
			return GetByDate(model, ActivityData.Activity.Checkout, from, to);
		}

		/// <summary>
		/// The commits, updates and checkouts of each user on the model.
		/// </summary>
		public static IEnumerable<UserActivityData> GetUserActivity(KBModel model)
		{
			return ActivityHelper.Isntance.GetUserStatistics(GetKBAlias(model), model.Id).Select(user => new UserActivityData()
			{
				UserName = user.UserName,
				Commits = user.Commits,
				Updates = user.Updates,
				Checkouts = user.Checkouts
			}).ToList();
		}

		/// <summary>
		/// The active knowledge bases with the most commits in the period, busiest first, at most count. The
		/// activity log keeps no query by user: every user's commits are counted.
		/// </summary>
		public static IEnumerable<StatisticsData> GetTopCommits(string userId, DateTime from, DateTime to, int count)
		{
			return ActivityHelper.Isntance.GetTopActivities(from, to, ActivityData.Activity.Commit).Take(count).Select(kb => new StatisticsData()
			{
				KBAlias = kb.KBAlias,
				DataCount = kb.Count
			}).ToList();
		}

		/// <summary>
		/// Everything logged for the model, newest first. A commit's revision is named by the client
		/// instance it was registered with (see RegisterCommit's callers); its text is "&lt;revision id&gt;-comment".
		/// </summary>
		public static IEnumerable<ActivityInfo> GetAllActivities(KBModel model)
		{
			return ActivityHelper.Isntance.GetAllLogActivities(GetKBAlias(model), model.Id).Select(log => new ActivityInfo()
			{
				UserName = log.User,
				Date = log.Timestamp,
				Data = log.AdditionalInfo,
				IsCommit = log.Activity == (int)ActivityData.Activity.Commit,
				IsLockOperation = log.Activity == (int)ActivityData.Activity.Lock,
				RevisionName = log.ClientInstance.ToString()
			}).ToList();
		}
	}
}
