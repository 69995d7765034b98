/*
 * Looks for redundant entity property data in every design model of a knowledge base. Run visits
 * only models whose GetDesignModel returns the model itself. For each, the UDM knowledge base
 * fills a list of affected entity keys, and every object still found is reported. When fixing, the
 * entity properties of every object in the model are saved again, each in its own committed
 * transaction. Without FixIssues, a warning is written before any model is checked.
 */
namespace Jalnora.Architecture.Common.Helpers.Check {
    using Jalnora.Architecture.Common.Cache;
    using Jalnora.Architecture.Common.Descriptors;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Packages;
    using Jalnora.Architecture.Common.Resources;
    using Jalnora.Architecture.Common.Services;
    using Jalnora.Common.Diagnostics;
    using Jalnora.Udm.Framework;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class ModelEntityPropertyRedundanciesCheck : IKnowledgeBaseCheck {
        public string Name {
            get { return Messages.ModelEntityPropertyRedundanciesCheck; }
        }

        public void Run(Objects.KnowledgeBase kb, KBCheckOptions options, IOutput output) {
            if(output == null)
                output = new DummyOutput();
            bool fix = (options & KBCheckOptions.FixIssues) != 0;
            if(!fix) {
                CommonServices.Output.AddWarningLine(Messages.ModelEntityPropertyFixesUnckedErrors);
            }

            foreach(KBModel model in kb.Models) {
                // Models whose design model is another instance are skipped, so each design model
                // is checked once.
                if(model.GetDesignModel() == model) {
                    VerifyModel(model, fix, output);
                }
            }
        }

        private static void VerifyModel(KBModel model, bool fix, IOutput output) {
            CommonServices.Output.AddLine(Messages.FormatModelEntityPropertyRedundanciesCheckInVersion(model.KBVersion.Name));
            var entityKeys = new List<EntityKey>();

            model.KB.UdmKB.CheckModelEntityPropertyRedundancy(model.Id, ObjectTypes, entityKeys);

            foreach(var entityKey in entityKeys) {
                // Keys whose object cannot be loaded are neither counted nor reported.
                KBObject kbObject = model.Objects.Get(entityKey);
                if(kbObject != null) {
                    VerifyObject(kbObject, fix, output);
                }
            }
            if(fix) {
                // The scoped cache is limited to 500 objects while the loop walks every object of
                // the model.
                using (ScopedModelObjectCache cache = new ScopedModelObjectCache(CacheOptions.LimitSize(500))) {
                    CommonServices.Output.Add(new OutputError(Messages.FormatModelEntityPropertyRedundanciesFix(model.KBVersion.Name), MessageLevel.Information));
                    // The save covers every object in the model, not only the ones reported above.
                    foreach (KBObject kbObject in model.Objects) {
                        using(KnowledgeBase.Transaction transaction = kbObject.KB.BeginTransaction()) {
                            EntityManager.SaveEntityProperties(kbObject);
                            transaction.Commit();
                        }
                    }
                }
            }
        }

        private static void VerifyObject(KBObject kbObject, bool fix, IOutput output) {
            // When fixing, issues are counted as fixed, not found, and this happens before
            // VerifyModel runs its save loop.
            if(fix) {
                output.FixedIssue();
            }
            else {
                output.FoundIssue();
            }
            CommonServices.Output.AddWarningLine(Messages.FormatModelEntityPropertyRedundanciesIssues(kbObject.GetFullName()));
        }

        /// <summary>
        /// Recomputed on each read: the ids of all KBObject descriptors from the package manager,
        /// with duplicates removed and copied into a list.
        /// </summary>
        internal static IEnumerable<Guid> ObjectTypes {
            get {
                return PackageManager.Manager.GetKBObjectDescriptors().Select(desc => desc.Id).Distinct().ToList();
            }
        }
    }
}
