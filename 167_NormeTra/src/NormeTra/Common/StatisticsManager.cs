using System;
using Jalnora.Architecture.Common.Objects;
using NormeTra.EFDataLayer.Helpers;

namespace NormeTra.Common
{
	/// <summary>
	/// Records what users do on a hosted knowledge base (commits, updates, checkouts, locks) in the storage's
	/// activity log (ActivityHelper, GXS_ActivityLog). LOCK, UPDATE and CHECKOUT name the knowledge base's own
	/// operation events of those kinds.
	/// </summary>
	public static class StatisticsManager
	{
		public const string LOCK = "LOCK";
		public const string UPDATE = "UPDATE";
		public const string CHECKOUT = "CHECKOUT";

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
	}
}
