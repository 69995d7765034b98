using System;
using System.IO;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using NormeTra.EFDataLayer.Helpers;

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
	}
}
