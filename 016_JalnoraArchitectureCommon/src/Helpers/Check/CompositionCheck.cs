/*
 * Finds and optionally repairs composition problems in a knowledge base's entity versions in two
 * passes, duplicated parts first and then integrity. Each pass asks the UDM knowledge base for the
 * problem entity versions, counts one found issue per version on the IOutput and writes a detail
 * line to the shared output service. Only when FixIssues is set and something was found does it
 * run the store's fix inside a committed transaction and count one fixed issue per reported
 * version. Run swaps a null output for DummyOutput so the passes need no null checks.
 */
namespace Jalnora.Architecture.Common.Helpers.Check {
    using Jalnora.Architecture.Common.Descriptors;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Resources;
    using Jalnora.Architecture.Common.Services;
    using Jalnora.Common.Collections;
    using Jalnora.Udm.Framework;
    using System;
    using System.Linq;

    /// <summary>
    /// Represents the class that checks and modifies objects and its parts versions according to the compositions.
    /// </summary>
    public class CompositionCheck : IKnowledgeBaseCheck {
        public string Name {
            get { return Messages.CompositionCheck; }
        }

        /// <summary>
        /// Checks duplicated object parts and the composition integrity, fixing them when requested.
        /// </summary>
        /// <param name="options">The options to the modeler check.</param>
        public void Run(KnowledgeBase kb, KBCheckOptions options, IOutput output) {
            if(output == null)
                output = new DummyOutput();
            CheckDuplicates(kb, options, output);
            // When fixing, the duplicate fix is committed before this pass queries the store, so
            // the integrity query sees data after that fix.
            CheckIntegrity(kb, options, output);
        }

        private static void CheckDuplicates(KnowledgeBase kb, KBCheckOptions options, IOutput output) {
            // Filled by the check call: each key is an entity version with duplicated parts, and
            // its values are the Guids of the part types involved.
            var entityVersionsByType = new MultiDictionary<EntityKeyVersion, Guid>();
            kb.UdmKB.CheckEntityVersionCompositionDuplicates(ModelRedundancyCheck.ObjectTypes, entityVersionsByType);

            foreach(var entityVersionKey in entityVersionsByType.Keys) {
                output.FoundIssue();
                // Builds a comma-separated list of the duplicated part types, using each part
                // descriptor's Description, or the Guid's text when no part descriptor is found
                // for that type.
                var partNames = string.Join(", ", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(
                    System.Linq.Enumerable.Select(entityVersionsByType[entityVersionKey], partType => new { partType, partDescriptor = KBObjectPartDescriptor.Get(partType) }),
                        a => a.partDescriptor == null ? a.partType.ToString() : a.partDescriptor.Description)));
                // When no name is found for the key, the message is built from the key itself.
                KBObjectNameKey entityName = kb.DesignModel.Objects.GetName(entityVersionKey.Key);
                string details;
                if(entityName != null) {
                    details = Messages.FormatCompositionCheckDuplicatesIssueDetails(entityName.GetFullName(), partNames, entityVersionKey.Version);
                }
                else {
                    details = Messages.FormatCompositionCheckDuplicatesIssueNoDetails(entityVersionKey, partNames, entityVersionKey.Version);
                }
                CommonServices.Output.AddLine(details);
            }

            // The fix is one call over the same object type list, so the fixed count is taken from
            // the number of reported versions rather than from the fix.
            if(entityVersionsByType.Keys.Count != 0 && (options & KBCheckOptions.FixIssues) != 0) {
                using(KnowledgeBase.Transaction transaction = kb.BeginTransaction()) {
                    kb.UdmKB.FixEntityVersionCompositionDuplicates(ModelRedundancyCheck.ObjectTypes);
                    transaction.Commit();

                }
                CommonServices.Output.AddLine(Messages.CompositionCheckDuplicatesIssuesFixed);
                int fixedEntityVersions = entityVersionsByType.Keys.Count;
                // The post-decrement loop runs exactly Count times, e.g. 3 keys give three
                // FixedIssue calls.
                while (fixedEntityVersions-- != 0) {
                    output.FixedIssue();
                }
            }
        }

        private static void CheckIntegrity(KnowledgeBase kb, KBCheckOptions options, IOutput output) {
            // ToList runs the query once and gives a Count for the fix decision and the fixed
            // tally.
            var entityVersions = kb.UdmKB.CheckEntityVersionCompositionIntegrity().ToList();

            foreach(var entityVersionKey in entityVersions) {
                output.FoundIssue();
                string details;
                KBObjectNameKey entityName = kb.DesignModel.Objects.GetName(entityVersionKey.Key);
                if(entityName != null) {
                    details = Messages.FormatCompositionCheckIntegrityIssueDetails(entityName.GetFullName(),
                        entityVersionKey.Version);
                }
                else {
                    details = Messages.FormatCompositionCheckIntegrityIssueNoDetails(entityVersionKey,
                        entityVersionKey.Version);
                }
                CommonServices.Output.AddLine(details);
            }
            if (entityVersions.Count != 0 && (options & KBCheckOptions.FixIssues) != 0) {
                using(KnowledgeBase.Transaction transaction = kb.BeginTransaction()) {
                    kb.UdmKB.FixEntityVersionCompositionIntegrity();
                    transaction.Commit();
                }
                CommonServices.Output.AddLine(Messages.CompositionCheckIntegrityIssuesFixed);
                int fixedEntityVersions = entityVersions.Count;
                while (fixedEntityVersions-- != 0) {
                    output.FixedIssue();
                }
            }
        }
    }
}
