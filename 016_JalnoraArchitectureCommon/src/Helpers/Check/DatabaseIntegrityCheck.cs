/*
 * Reports index fragmentation found by the UDM knowledge base and, when FixIssues is set and
 * something was found, asks it to fix it, counting one found and one fixed issue per reported
 * table index. Run swaps a null output for DummyOutput before calling the checks.
 */
namespace Jalnora.Architecture.Common.Helpers.Check {
    using Jalnora.Architecture.Common.Resources;
    using Jalnora.Architecture.Common.Services;
    using Jalnora.Udm.Architecture.Common.Statistics;
    using System.Linq;

    public class DatabaseIntegrityCheck : IKnowledgeBaseCheck {
        public string Name {
            get { return Messages.DatabaseIntegrityCheck; }
        }

        public void Run(Objects.KnowledgeBase kb, KBCheckOptions options, IOutput output) {
            if(output == null)
                output = new DummyOutput();
            CheckPrimaryKeysAndIndexes(kb, options, output);
            CheckIndexesFragmentation(kb, options, output);
        }

        private static void CheckPrimaryKeysAndIndexes(Objects.KnowledgeBase kb, KBCheckOptions options, IOutput output) {
        }

        private static void CheckIndexesFragmentation(Objects.KnowledgeBase kb, KBCheckOptions options, IOutput output) {
            var tables = kb.UdmKB.CheckIndexesFragmentation().ToList();

            // Each result is an EntityValue whose Properties hold the table, index and action; the
            // casts throw if a value is not a string.
            foreach(EntityValue table in tables) {
                output.FoundIssue();
                string tableName = (string)table.Properties["Table"];
                string indexName = (string)table.Properties["Index"];
                string action = (string)table.Properties["Action"];
                string details;
                // Only the exact action "Reorganize" is reported as low fragmentation; any other
                // action, including null, is reported as high.
                if(action == "Reorganize") {
                    details = Messages.FormatLowFragmentationFoundOnTableIndex(indexName, tableName);
                }
                else {
                    details = Messages.FormatHighFragmentationFoundOnTableIndex(indexName, tableName);
                }
                CommonServices.Output.AddLine(details);
            }

            // Unlike the other checks, this fix runs without a knowledge base transaction.
            if(tables.Count != 0 && (options & KBCheckOptions.FixIssues) != 0) {
                kb.UdmKB.FixIndexesFragmentation();
                CommonServices.Output.AddLine(Messages.CompositionCheckIntegrityIssuesFixed);
                int fixedIndexFragmentations = tables.Count;
                while(fixedIndexFragmentations-- != 0) {
                    output.FixedIssue();
                }
            }
        }
    }
}
