/*
 * Compares two counters kept by the UDM knowledge base, each entity's last version id and each
 * entity type's last object id, against the stored data. Run does the entity pass first and the
 * type pass second; each counts one found issue and writes one detail line per problem. When
 * FixIssues is set and something was found, the pass runs the store's fix in a committed
 * transaction and counts as many fixed issues as it found. A null output is swapped for
 * DummyOutput first.
 */
namespace Jalnora.Architecture.Common.Helpers.Check {
    using Jalnora.Architecture.Common.Descriptors;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Resources;
    using Jalnora.Architecture.Common.Services;
    using Jalnora.Udm.Framework;
    using System.Linq;

    /// <summary>
    /// Represents the class that checks and modifies lastVersionId and lastObjectId to avoid bugs.
    /// </summary>
    public class LastObjectIdAndLastVersionIdCheck : IKnowledgeBaseCheck {
        public string Name {
            get { return Messages.CheckLastObjectIdAndLastVersionIdMessage; }
        }

        /// <summary>
        /// Checks the integrity of the LastObjectId and LastVersionId properties
        /// </summary>
        /// <param name="output"></param>
        /// <param name="options"></param>
        public void Run(Objects.KnowledgeBase kb, KBCheckOptions options, IOutput output) {
            if(output == null)
                output = new DummyOutput();
            CheckLastVersionId(kb, options, output);
            CheckLastObjectId(kb, options, output);
        }
        /// <summary>
        /// Check the integrity of the LastObjectId property on EntityDescriptor
        /// </summary>
        /// <param name="kb"></param>
        /// <param name="options"></param>
        /// <param name="output"></param>
        private static void CheckLastObjectId(Objects.KnowledgeBase kb, KBCheckOptions options, IOutput output) {
            // ToList lets the results be reported and then counted without querying the store
            // again.
            var incorrectEntityDescriptors = kb.UdmKB.CheckEntityTypeLastObjectId().ToList();

            foreach(var ied in incorrectEntityDescriptors) {
                output.FoundIssue();
                // Entity types are named only by their own Name, with no design model lookup.
                string details = Messages.FormatCheckEntityTypeLastObjectIdIssueDetails(ied.Name);
                CommonServices.Output.AddLine(details);
            }

            if((options & KBCheckOptions.FixIssues) != 0 && incorrectEntityDescriptors.Any()) {
                using(Objects.KnowledgeBase.Transaction transaction = kb.BeginTransaction()) {
                    // The found list is not passed to the fix, so the fixed tally below is the
                    // number found before the fix ran.
                    kb.UdmKB.EntityTypeLastObjectId();
                    transaction.Commit();
                }
                CommonServices.Output.AddLine(Messages.EntityTypeLastObjectIdIssuesFixed);
                int fixedEntityDescriptors = incorrectEntityDescriptors.Count;
                while(fixedEntityDescriptors-- != 0) {
                    output.FixedIssue();
                }
            }
        }
        /// <summary>
        /// Check the integrity of the LastVersionId property on Entity
        /// </summary>
        /// <param name="kb"></param>
        /// <param name="options"></param>
        /// <param name="output"> </param>
        private static void CheckLastVersionId(Objects.KnowledgeBase kb, KBCheckOptions options, IOutput output) {
            // This result is not copied into a list: it is enumerated for reporting, tested with
            // Any and its Count read later.
            var incorrectEntities = kb.UdmKB.CheckEntityLastVersionId();

            foreach(var ie in incorrectEntities) {
                output.FoundIssue();

                string details;
                // Each result is an entity key, looked up by name in the design model.
                KBObjectNameKey entityName = kb.DesignModel.Objects.GetName(ie);
                if(entityName != null) {
                    details = Messages.FormatCheckEntityLastVersionIdIssueDetails(entityName.GetFullName());
                }
                else {
                    // Send a minimal description why we cannot lookup the name such as a deleted object
                    var descriptor = KBObjectDescriptor.Get(ie.Type) ?? (BaseDescriptor)KBObjectPartDescriptor.Get(ie.Type);
                    // The descriptor is looked up as an object type first and as a part type
                    // second; with one found, the detail reads like "<Description> with Id 42".
                    if(descriptor != null) {
                        details =
                            Messages.FormatCheckEntityLastVersionIdIssueDetails(string.Format("{0} with Id {1}", descriptor.Description, ie.Id));
                    }
                    else {
                        // With neither a name nor a descriptor, the key itself goes to the
                        // formatter.
                        details = Messages.FormatCheckEntityLastVersionIdIssueDetails(ie);
                    }
                }

                CommonServices.Output.AddLine(details);
            }

            // The option is tested before Any, so when not fixing the result is not enumerated a
            // second time.
            if((options & KBCheckOptions.FixIssues) != 0 && incorrectEntities.Any()) {
                using(Objects.KnowledgeBase.Transaction transaction = kb.BeginTransaction()) {
                    kb.UdmKB.FixEntityLastVersionId();
                    transaction.Commit();
                }
                CommonServices.Output.AddLine(Messages.EntityLastVersionIdIssuesFixed);
                int fixedEntities = incorrectEntities.Count;
                while(fixedEntities-- != 0) {
                    output.FixedIssue();
                }
            }
        }
    }
}
