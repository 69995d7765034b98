/*
 * Commits package items into the server KB model: each item is checked for being up to date and
 * locked by the committing user before it is saved. The constructor joins the KB event bus so the
 * two save handlers can collect the keys of every object and model saved in this model during the
 * import. ImportAll records the UTC start time, which UpToDateForCommit uses to read each object's
 * server version from before the import for checksum comparison. UpdateVersionsDate then stamps
 * version dates on items and collected keys, and only its finally block leaves the event bus and
 * empties the key list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Tracing;
using CaldaTro.Common;
using CaldaTro.Common.KMW;
using CaldaTro.Common.Objects;
using Jalnora.Packages.NormeTra.Tasks;
using Jalnora.Udm.Framework;

using NormeTra.Common;
using NormeTra.Common.Extensions;
using NormeTra.Common.Helpers;
using NormeTra.Common.Resources;
using Microsoft.Practices.CompositeUI.EventBroker;


namespace Jalnora.Packages.NormeTra.Tasks
{
	internal class KnowledgeManagerServerCommit : KnowledgeManagerServerBaseImport
	{
		/// <summary>
		/// Null until ImportAll sets it; while null, the checksum check compares against the
		/// current entity instead of a historical version.
		/// </summary>
		DateTime? m_DateBeforeStartImport;
		/// <summary>
		/// Filled by the save event handlers during the import, then read and cleared in
		/// UpdateVersionsDate.
		/// </summary>
		private readonly List<EntityKey> m_InvolvedObjects = new List<EntityKey>();

		#region Constructors
		public KnowledgeManagerServerCommit(KnowledgeManagerVirtualImport baseImport)
			: base(baseImport)
		{
			// Without this registration the EventSubscription handlers below never fire; it is
			// undone only in UpdateVersionsDate.
			Model.KB.Events.Participate(this);
		}

		#endregion

		#region Auxiliary methods
		protected override bool IsUpdate()
		{
			return false;
		}

		protected override bool IsCommit()
		{
			return true;
		}
		#endregion

		/// <summary>
		/// A commit reports that it cannot be canceled.
		/// </summary>
		public override bool TaskCouldBeCanceled()
		{
			return false;
		}
		public override ImportOptions.ObjectIdentityType? IdentityTypeForGeneratedItems()
		{
			return ImportOptions.ObjectIdentityType.Generated;
		}

	

        protected override void UnlockObjects()
        {
            foreach (var item in Items)
            {
                // KB properties items are never unlocked, and neither are items with a null key.
                if (!(BLServices.KnowledgeManager.IsKBProperties(item)))
                {
                    if (item.Key != null)
                    {
                        BLServices.GXserver.Unlock(Model, item.Key);
                    }
                }
            }
        }

        protected override void UpdateVersionsDate()
        {
            try
            {
                foreach (IExportItem item in Items)
                {
                    if (!(BLServices.KnowledgeManager.IsPropertyExportItem(item)))
                    {
                        if (BLServices.KnowledgeManager.IsDeleteExportItem(item))
                        {
                            // Deleted items with id 0 are skipped; other deleted items have their
                            // version date cleared by saving null.
                            if (item.Key.Id != 0)
                            {
                                Model.SaveVersionDate(item.Key, null);
                            }
                        }
                        else
                        {
                            if (BLServices.KnowledgeManager.IsExportItem(item))
                            {
                                // Only items the import has already processed get
                                // LastImportDateTime; unprocessed export items keep their date.
                                if (BLServices.KnowledgeManager.IsExportItemAlreadyProcessed(item))
                                {
                                    Model.SaveVersionDate(item.Key, LastImportDateTime);
                                }
                            }
                        }
                    }
                }

                // Collected objects are compared against this converted value, so an object whose
                // VersionDate already equals it is not stamped again.
                DateTime externalTargetVallevanDateTime = Jalnora.Common.Helpers.Dates.DateHelper.GetVallevanDateTime(LastImportDateTime);

                foreach (EntityKey involved in m_InvolvedObjects)
                {
                    KBObject obj = Model.Objects.Get(involved);

                    if (obj != null && obj.VersionDate != externalTargetVallevanDateTime)
                    {
                        obj.SetVersionDate(LastImportDateTime);
                    }
                    else if (involved.Type == typeof(KBModel).GUID)
                    {
                        Model.SaveVersionDate(involved, LastImportDateTime);
                    }
                }
            }
            finally
            {
                //Unsubscribe from the event bus
                Model.KB.Events.Revoke(this);
                // Being in finally, the unsubscribe and clear happen even when stamping throws, so
                // a later task starts with an empty list.
                m_InvolvedObjects.Clear();
            }
        }

		/// <summary>
		/// True when the server has no version date (MinValue) for the entity, or when GXserver
		/// reports it locked by this user for the client KB; owner and unc stay empty unless that
		/// call fills them.
		/// </summary>
		private bool IsLockedByUser(Entity entity, KBModel model, KBUser user, Guid clientKB, out string owner, out string unc)
		{
			owner = string.Empty;
			unc = string.Empty;
			DateTime serverVersionDate;
			model.LoadVersionDate(entity.Key, out serverVersionDate);
			if ((serverVersionDate == DateTime.MinValue) || BLServices.GXserver.IsLockedByUser(model, entity, user, clientKB, out owner, out unc))
			{
				return true;
			};
			return false;
		}

		/// <summary>
		/// Checks run in order: staleness first, then the lock. Either failure throws and stops the
		/// import instead of returning false.
		/// </summary>
		protected override bool MustImport(IExportItem item)
		{
			//This check is in Import (maybe should be at OpenPackage), but for performance reasons, should be done here, because Import calls to MustImport for all objects,
			// and verifying if one is outdated (maybe calculating checksum), is expensive.

			if (BLServices.KnowledgeManager.IsExportItem(item) || BLServices.KnowledgeManager.IsEnvironmentProperties(item))
			{
				bool uptodateToExport = false;

				try
				{
					uptodateToExport = UpToDateForCommit(item);
				}
				catch (GuidNameConflictException)
				{
					// Rethrown with a message that names the conflicting item.
					throw new GuidNameConflictException(global::NormeTra.Common.Resources.Messages.FormatCommitErrorObjectsWithSameNameTypeButNotIdentity(item.GetFullName()));
				}

				if (!uptodateToExport)
				{
					throw new GxException(global::NormeTra.Common.Resources.Messages.FormatMustUpdateKBLocalObjectModified(item.GetFullName()));
				}

				KBUser user = Options.UserCredentials;
				string owner, unc;
				var entity = BLServices.KnowledgeManager.TryGetEntityFromKB(Model, this, item, new OutputMessages());

				//if serverTeamDevLockModel is no and user does not lock object, then not commit and show notifications.

                if (entity != null &&
                    ((Model.KB.Properties.GetPropertyValue("ServerTeamDevLockModel")).ToString() == "No") &&
                    !IsLockedByUser(entity, Model, user, ImportSourceInfo.KBGuid, out owner, out unc))
                {

                    // Message choice: owner and UNC known gives NoLockIn, only owner gives NoLock,
                    // neither gives LockIt.
                    if (!string.IsNullOrEmpty(owner) && !string.IsNullOrEmpty(unc))
                    {
                        throw new GxException(global::NormeTra.Common.Resources.Messages.FormatNoLockIn(item.GetFullName(), owner, unc));
                    }
                    if (!string.IsNullOrEmpty(owner))
                    {
                        throw new GxException(global::NormeTra.Common.Resources.Messages.FormatNoLock(item.GetFullName(), owner));
                    }
                    throw new GxException(global::NormeTra.Common.Resources.Messages.FormatLockIt(item.GetFullName()));
                }
            }
			return base.MustImport(item);
		}

		private bool UpToDateForCommit(IExportItem item)
		{
			// A ForceCommit option set to true skips the check; when the option is absent the
			// normal check runs.
			if ((Options.GetPropertyValue("ForceCommit") != null) && ((bool)Options.GetPropertyValue("ForceCommit")))
			{
				return true;
			}

            var entity = BLServices.KnowledgeManager.TryGetEntityFromKB(Model, Base, item, new OutputMessages());

            // Model entities are replaced by the full KBModel so the static overload can cast them
            // and read VersionDate.
            if (entity != null && entity.Type == typeof(KBModel).GUID)
                entity = Model.KB.GetModel(entity.Key);

            return UpToDateForCommit(entity, item, m_DateBeforeStartImport);
		}

		/// <summary>
		/// Passes no date, so a KBObject is compared using its current state rather than a version
		/// from before the import.
		/// </summary>
		public static bool UpToDateForCommit(Entity localItem, IExportItem remoteItem)
		{
			return UpToDateForCommit(localItem, remoteItem, null);
		}

		private static bool UpToDateForCommit(Entity localEntity, IExportItem remoteItem, DateTime? checkChecksumsSince)
		{
			// With no local entity there is nothing to conflict with, so the item counts as up to
			// date.
			if (localEntity == null)
				return true;

            // Any entity that is not a KBObject is cast to KBModel.
            var localEntityVersionDate = localEntity is KBObject ? ((KBObject)localEntity).VersionDate : ((KBModel)localEntity).VersionDate; 
			TraceManager.Debug(string.Format("UpToDateForCommit for {0} '{1}', ExportItem.VersionDate:'{2}', obj.VersionDate:'{3}' , obj.Timestamp:'{4}']",
			                                 PackageManager.Manager.GetKBComposableEntityDescriptor(localEntity.Type).Name, localEntity.Name, remoteItem.VersionDate, localEntityVersionDate, localEntity.Timestamp));
			
			// A local MinValue date counts as matching. For example, with remote 10:00 and local
			// 10:00 the result is true without any checksum.
			bool sameVersionDate = (localEntityVersionDate == DateTime.MinValue) || (remoteItem.VersionDate == localEntityVersionDate);

			var serverVersion = localEntity;

			// With a date given, a KBObject is compared as it was at that time, before this import
			// saved it; models always use their current state.
			if (localEntity is KBObject)
				serverVersion = checkChecksumsSince.HasValue ? ((KBObject)localEntity).Model.Objects.GetVersion(localEntity.Key, checkChecksumsSince.Value) : localEntity;

			// When the dates differ, matching checksums still allow the commit, for example when
			// both sides hold identical content saved at different times.
			return sameVersionDate || Checksum.LoadString(serverVersion) == BLServices.KnowledgeManager.GetServerChecksum(remoteItem);

		}


		protected override bool SaveItem(IExportItem item, bool supportPending, ref bool cancel)
		{
			Output.AddText(global::NormeTra.Common.Resources.Messages.FormatCommiting(item.GetFullName()));
			// Every committed item is saved as Modify, whatever operation it carried.
			item.BaseOperation = ExportItemOperation.Modify;
			return base.InternalSaveItem(item, supportPending, ref cancel);

		}

		[EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
		public void OnAfterKBObjectSaved(Object sender, KBObjectEventArgs args)
		{
			// Saves from other KBs or models are ignored.
			if (args.KB == Model.KB && args.Model.Id == Model.Id)
			{
				m_InvolvedObjects.Add(args.KBObject.Key);
			}
		}


		[EventSubscription("event://KnowledgeBase/AfterSaveKBModel")]
		public void OnAfterKBObjectSaved(Object sender, KBModelEventArgs args)
		{
			// Model saves match by design model id rather than the model's own id.
			if (args.KB == Model.KB && args.KBModel.GetDesignModel().Id == Model.GetDesignModel().Id)
			{
				m_InvolvedObjects.Add(args.Key);
			}
		}

		protected override bool ImportAll(IEnumerable<IExportItem> items, IEnumerable<ExportAction> actions, ref bool bRestore)
		{
            // Taken before the base import saves anything, so GetVersion at this time returns the
            // server state from before the commit.
            m_DateBeforeStartImport = DateTime.UtcNow;

			bool result = base.ImportAll(items, actions, ref bRestore);

			return result;
		}
	}
}
