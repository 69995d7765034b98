/*
 * Static helpers that create, freeze, branch, revert, relate and delete knowledge-base versions
 * together with their models. Most mutating operations acquire a named KBStateManager state with a
 * fresh transaction GUID, do their saves inside a KB transaction that commits at the end, and
 * release the state in a finally block. Relations are kept as a model's RelatedVersions, with the
 * reverse side held in ReferrerVersions. A related version left with no referrers is queued and
 * deleted through RemoveVersion only after the state is released, since that call takes its own
 * state and transaction. VersionManager is notified after commit.
 */
using System;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Tracing;
using Jalnora.Common.Collections;
using System.Collections.Generic;
using Jalnora.Udm.Framework.Services;
using System.Linq;
using Jalnora.Udm.Framework.Multiuser;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Helpers
{
    public class KBVersionHelper
    {
        /// <summary>
        /// Non-backup freeze: always creates a new version and never reuses an existing name.
        /// </summary>
        public static KBVersion FreezeModel(string kbVersionName, string kbVersionDescription, KBVersion parentKBVersion)
        {
            return FreezeModel(kbVersionName, kbVersionDescription, parentKBVersion, false);
        }

        /// <summary>
        /// Turns a version into a frozen snapshot of the parent's current model. The new version's
        /// existing relations are dropped, and the parent model's related versions are attached to
        /// it instead. Errors are traced and rethrown with their original stack.
        /// </summary>
        public static KBVersion FreezeModel(string kbVersionName, string kbVersionDescription, KBVersion parentKBVersion, bool backupModel)
        {
            try
            {
                // Lock current model
                Guid transactionID = Guid.NewGuid();
                KBModel parentModel = parentKBVersion.ModelVersion;
                // Acquired before the transaction and released in the finally below, so the parent
                // model stays locked even if the transaction throws.
                KBStateManager.AcquireState("SetVersionActive", parentModel, transactionID);
                ICollection<KBVersion> deletingVersions = new LinkedArrayList<KBVersion>();
                KBVersion version;
                try
                {
                    using (KnowledgeBase.Transaction transaction = parentModel.KB.BeginTransaction())
                    {
                        // In backup mode, an existing version with the same name is reused and
                        // re-parented; otherwise a fresh version is created.
                        version = (backupModel) ? GetVersion(kbVersionName, kbVersionDescription, parentKBVersion, true) : CreateVersion(kbVersionName, kbVersionDescription, parentKBVersion.KB, parentKBVersion);

                        // Freeze model
                        version.Freeze(parentModel, backupModel);

                        if (backupModel)
                        {
                            // A backup takes its LastUpdate from the model's CopyModelDate rather
                            // than from the time of the freeze.
                            version.LastUpdate = version.ModelVersion.CopyModelDate;
                        }

                        version.Save();

                        // Move child versions
                        bool relationsUpdated = false;
                        // Only a reused backup version can have relations here; each dropped child
                        // with no remaining referrers is queued for deletion.
                        foreach (KBVersion child in version.ModelVersion.RelatedVersions)
                        {
                            version.ModelVersion.RemoveRelated(child);
                            child.Save();
                            if (!child.ModelVersion.ReferrerVersions.Any())
                                deletingVersions.Add(child);
                            relationsUpdated = true;
                        }

                        // Add relations
                        foreach (KBVersion child in parentKBVersion.ModelVersion.RelatedVersions)
                        {
                            version.ModelVersion.AddRelated(child);
                            child.Save();

                            relationsUpdated = true;
                        }

                        // The version's model is saved only when at least one relation was removed
                        // or added.
                        if (relationsUpdated)
                        {
                            version.ModelVersion.Save();
                        }

                        // Disconnects from team development only when the model's LinkedVersion
                        // property is true and the version is not frozen. If the service is not
                        // registered, this step is skipped.
                        if (version.ModelVersion.GetPropertyValue<bool>("LinkedVersion") && !version.IsFrozen)
                        {
                            ITeamDevClientService teamDevClientService = Services.Services.TryGetService<ITeamDevClientService>();

                            if (teamDevClientService != null)
                            {
                                teamDevClientService.DisconnectModel(version.ModelVersion);
                            }
                        }

                        transaction.Commit();
                    }
                }
                finally
                {
                    // Release
                    KBStateManager.ReleaseState("SetVersionActive", parentModel, transactionID);
                }

                // Runs after the state is released, because RemoveVersion acquires its own state
                // and transaction.
                foreach (KBVersion deletingVersion in deletingVersions)
                    RemoveVersion(deletingVersion);

                version.KB.VersionManager.OnAfterCreateKBVersion(version);

                return version;
            }
            catch (Exception ex)
            {
                TraceManager.Error("Could not freeze model", ex);
                throw;
            }
        }

        /// <summary>
        /// Like FreezeModel, but the version is always new and becomes a branch. It starts with no
        /// relations to drop and copies the parent model's related versions.
        /// </summary>
        public static KBVersion BranchModel(string kbVersionName, string kbVersionDescription, KBVersion parentKBVersion)
        {
            try
            {
                // Lock current model
                Guid transactionID = Guid.NewGuid();
                KBModel parentModel = parentKBVersion.ModelVersion;
                KBStateManager.AcquireState("SetVersionActive", parentModel, transactionID);
                KBVersion version;

                try
                {
                    using (KnowledgeBase.Transaction transaction = parentModel.KB.BeginTransaction())
                    {
                        version = CreateVersion(kbVersionName, kbVersionDescription, parentKBVersion.KB, parentKBVersion);

                        // Branch model
                        version.MakeBranch(parentModel);
                        version.Save();

                        // Add relations
                        bool relationsUpdated = false;
                        foreach (KBVersion child in parentKBVersion.ModelVersion.RelatedVersions)
                        {
                            version.ModelVersion.AddRelated(child);
                            child.Save();

                            relationsUpdated = true;
                        }

                        if (relationsUpdated)
                        {
                            version.ModelVersion.Save();
                        }

                        // Unlike OnAfterCreateKBVersion, this hook runs inside the open
                        // transaction, before commit.
                        version.KB.VersionManager.OnCreatingKBDevelopmentVersion(version);

                        // Unlike FreezeModel, there is no IsFrozen check here.
                        if (version.ModelVersion.GetPropertyValue<bool>("LinkedVersion"))
                        {
                            ITeamDevClientService teamDevClientService = Services.Services.TryGetService<ITeamDevClientService>();

                            if (teamDevClientService != null)
                            {
                                teamDevClientService.DisconnectModel(version.ModelVersion);
                            }
                        }

                        transaction.Commit();
                    }
                }
                finally
                {
                    // Release
                    KBStateManager.ReleaseState("SetVersionActive", parentModel, transactionID);
                }

                version.KB.VersionManager.OnAfterCreateKBVersion(version);

                return version;
            }
            catch (Exception ex)
            {
                TraceManager.Error("Could not branch model", ex);
                throw;
            }
        }

        /// <summary>
        /// Moves the given model under a new version. It takes no KBStateManager state and does no
        /// error tracing, but still notifies after commit.
        /// </summary>
        public static KBVersion ModelToBranch(string kbVersionName, string kbVersionDescription, KBVersion parentKBVersion, KBModel branchForModel)
        {
            KBVersion version;
            using (KnowledgeBase.Transaction transaction = parentKBVersion.KB.BeginTransaction())
            {
                version = CreateVersion(kbVersionName, kbVersionDescription, parentKBVersion.KB, parentKBVersion);

                // Set a model to this version
                version.MoveToBranch(branchForModel);
                version.Save();
                transaction.Commit();
            }

            version.KB.VersionManager.OnAfterCreateKBVersion(version);

            return version;
        }

        /// <summary>
        /// The notification fires only after the version has been activated.
        /// </summary>
        public static void SetAsActive(KBVersion kbVersion)
        {
            kbVersion.SetAsActive();
            kbVersion.KB.VersionManager.OnAfterSetActiveVersion(kbVersion);
        }

        /// <summary>
        /// Requires a frozen source, a branch target, and a direct parent/child link between the
        /// two in either direction. Checks run in that order, so the first failure decides the
        /// message. The target model's relations are then replaced by the source model's relations.
        /// </summary>
        public static void Revert(KBVersion fromVersion, KBVersion toVersion)
        {
            if (fromVersion == null)
                throw new ArgumentNullException("fromVersion");
            if (toVersion == null)
                throw new ArgumentNullException("toVersion");
            if (!fromVersion.IsFrozen)
                throw new InvalidOperationException(Messages.FormatVersionNotFrozen(fromVersion.Name));
            if (!toVersion.IsBranch)
                throw new InvalidOperationException(Messages.FormatVersionIsBranch(toVersion.Name));
            if (toVersion != fromVersion.Parent && fromVersion != toVersion.Parent)
                throw new InvalidOperationException(Messages.FormatVersionsNotRelated(fromVersion.Name, toVersion.Name));

            Guid transactionID = Guid.NewGuid();
            // The lock is taken on the source's model, while the relations edited below belong to
            // the target model.
            KBStateManager.AcquireState("SetVersionActive", fromVersion.ModelVersion, transactionID);
            ICollection<KBVersion> deletingVersions = new LinkedArrayList<KBVersion>();
            try
            {
                using (KnowledgeBase.Transaction transaction = fromVersion.KB.BeginTransaction())
                {
                    KBModel toModel = toVersion.ModelVersion;
                    fromVersion.Revert(toModel);

                    // Move child versions
                    bool relationsUpdated = false;
                    foreach (KBVersion child in toModel.RelatedVersions)
                    {
                        toModel.RemoveRelated(child);
                        child.Save();
                        if (!child.ModelVersion.ReferrerVersions.Any())
                            deletingVersions.Add(child);
                        relationsUpdated = true;
                    }

                    // Add relations
                    foreach (KBVersion child in fromVersion.ModelVersion.RelatedVersions)
                    {
                        toModel.AddRelated(child);
                        child.Save();
                        relationsUpdated = true;
                    }

                    if (relationsUpdated)
                    {
                        toModel.Save();
                    }
                    transaction.Commit();

                    // Reported after commit but still inside the using block and the held state.
                    CommonServices.Output.AddLine(Messages.FormatVersionRevertedTo(toVersion.Name, fromVersion.Name));
                }
            }
            finally
            {
                // Release
                KBStateManager.ReleaseState("SetVersionActive", fromVersion.ModelVersion, transactionID);
            }

            // Orphaned relations are deleted after release, and each deletion can cascade further.
            foreach (KBVersion version in deletingVersions)
                RemoveVersion(version);
        }

        /// <summary>
        /// Returns an existing version by name after setting its parent. Otherwise it creates one
        /// only when create is true, and returns null when create is false.
        /// </summary>
        private static KBVersion GetVersion(string name, string description, KBVersion parentVersion, bool create)
        {
            KBVersion version = KBVersion.Get(parentVersion.KB, name);

            if (version != null)
            {
                version.Parent = parentVersion;
            }
            else if (create)
            {
                version = CreateVersion(name, description, parentVersion.KB, parentVersion);
            }

            return version;
        }

        /// <summary>
        /// parentVersion may be null, as CreateVersionBasedOnModel passes. Description is assigned
        /// only when it differs from the current value.
        /// </summary>
        private static KBVersion CreateVersion(string name, string description, KnowledgeBase kb, KBVersion parentVersion)
        {
            KBVersion version = KBVersion.Create(kb, name);
            version.Parent = parentVersion;
            version.Visible = true;

            if (description != version.Description)
                version.Description = description;

            return version;
        }

        /// <summary>
        /// A version can be removed only if it has no nested versions and is not the trunk.
        /// </summary>
        public static bool CanRemoveVersion(KBVersion version)
        {
            return !version.NestedVersions.Any() && !version.IsTrunk;
        }

        /// <summary>
        /// Deletes a version and cascades. It drops the version's relations, detaches it from
        /// referrers, removes its models and deletes it, then recursively removes related versions
        /// left without referrers. E.g. if A is the only referrer of B, removing A also removes B;
        /// if C also refers to B, B stays. A queued version that fails CanRemoveVersion throws
        /// GxException in the recursive call, after A is already committed.
        /// </summary>
        public static void RemoveVersion(KBVersion version)
        {
            if (!CanRemoveVersion(version))
                throw new GxException(Messages.FormatCannotDeleteVersionWithChildren(version));

            Guid transactionID = Guid.NewGuid();
            // Locks the version itself under "DeletingVersion", not its model under
            // "SetVersionActive".
            KBStateManager.AcquireState("DeletingVersion", version, transactionID);
            ICollection<KBVersion> deletingVersions = new LinkedArrayList<KBVersion>();
            try
            {
                using (KnowledgeBase.Transaction transaction = version.KB.BeginTransaction())
                {
                    foreach (KBVersion relatedVersion in version.ModelVersion.RelatedVersions)
                    {
                        version.ModelVersion.RemoveRelated(relatedVersion);
                        relatedVersion.ModelVersion.Save();
                        if (!relatedVersion.ModelVersion.ReferrerVersions.Any())
                            deletingVersions.Add(relatedVersion);
                    }

                    foreach (KBVersion referrerVersion in version.ModelVersion.ReferrerVersions)
                    {
                        referrerVersion.ModelVersion.RemoveRelated(version);
                        referrerVersion.ModelVersion.Save();
                    }

                    version.RemoveModels();
                    version.Delete();

                    transaction.Commit();
                }
            }
            finally
            {
                // Release
                KBStateManager.ReleaseState("DeletingVersion", version, transactionID);
            }

            foreach (KBVersion v in deletingVersions)
                RemoveVersion(v);

            // Fires after the whole cascade has finished.
            version.KB.VersionManager.OnAfterRemoveKBVersion(version);
        }

        /// <summary>
        /// Creates a hidden version with no parent. Its model is copied from baseModel, or an empty
        /// linked model is created when baseModel is null. A non-empty guid overrides the version's
        /// own. The state is locked only when there is a base model, and no KB transaction is
        /// opened.
        /// </summary>
        public static KBVersion CreateVersionBasedOnModel(string name, string description, Guid guid, KnowledgeBase kb, KBModel baseModel)
        {
            Guid transactionID = Guid.NewGuid();
            if (baseModel != null)
            {
                KBStateManager.AcquireState("SetVersionActive", baseModel, transactionID);
            }
            KBVersion version;
            try
            {
                version = CreateVersion(name, description, kb, null);

                version.Visible = false;
                if (guid != Guid.Empty)
                    version.Guid = guid;

                if (baseModel != null)
                {
                    version.CopyDesignModelContent(baseModel, false, false);
                }
                else
                {
                    version.CreateModelForVersion(null, ModelType.Linked, false);
                }

                version.Save();
            }
            finally
            {
                if (baseModel != null)
                {
                    // Release
                    KBStateManager.ReleaseState("SetVersionActive", baseModel, transactionID);
                }
            }
            version.KB.VersionManager.OnAfterCreateKBVersion(version);

            return version;
        }

        /// <summary>
        /// Uses no lock, no transaction and no notification. It creates an empty linked model, then
        /// a development model from the first of the parent's development models found in
        /// kb.Models, if any.
        /// </summary>
        public static KBVersion CreateVersionWithEmptyModel(string name, string description, KnowledgeBase kb, KBVersion parent)
        {
            KBVersion version = CreateVersion(name, description, kb, parent);

            version.CreateModelForVersion(null, ModelType.Linked, false);

            Module root = Module.GetRoot(version.ModelVersion);

            foreach (KBModel model in kb.Models)
            {
                if (model.KBVersion == parent && model.Type == ModelType.Development)
                {
                    version.CreateModelForVersion(model, ModelType.Development, false);
                    break;
                }
            }

            version.Save();

            return version;
        }

        /// <summary>
        /// After commit, the related version is deleted if no referrer remains.
        /// </summary>
        public static void RemoveRelatedVersion(KBVersion referrer, KBVersion related)
        {
            using (KnowledgeBase.Transaction transaction = referrer.KB.BeginTransaction())
            {
                referrer.ModelVersion.RemoveRelated(related);
                referrer.ModelVersion.Save();
                related.ModelVersion.Save();
                transaction.Commit();
            }

            if (!related.ModelVersion.ReferrerVersions.Any())
            {
                RemoveVersion(related);
            }
        }

        public static void AddRelatedVersion(KBVersion referrer, KBVersion related)
        {
            using (KnowledgeBase.Transaction transaction = referrer.KB.BeginTransaction())
            {
                referrer.ModelVersion.AddRelated(related);
                referrer.ModelVersion.Save();
                related.ModelVersion.Save();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Picks the first free name in the sequence hint, "hint 2", "hint 3"; e.g. with "Backup"
        /// and "Backup 2" taken, it uses "Backup 3". It then freezes in backup mode.
        /// </summary>
        public static KBVersion BackupVersion(KBVersion version, string backupNameHint, string backupDescription)
        {
            string backupName = backupNameHint;
            int i = 1;
            while (KBVersion.Get(version.KB, backupName) != null)
            {
                i++;
                backupName = backupNameHint + " " + i;
            }
            return FreezeModel(backupName, backupDescription, version, true);
        }

        public static void FixCheckoutHistoryTimestamp(KnowledgeBase kb)
        {
            kb.FixCheckoutHistoryTimestamp();
        }
    }

}
