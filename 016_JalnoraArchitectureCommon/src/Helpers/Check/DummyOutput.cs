/*
 * No-op IOutput that the checks use in place of a null output, so their found and fixed counts are
 * dropped.
 */
namespace Jalnora.Architecture.Common.Helpers.Check {
    class DummyOutput : IOutput {
        public void FoundIssue() {
        }

        public void FixedIssue() {
        }
    }
}
