/*
 * Exercises GenBaseDaemon's static helpers, which keep shared state tagged with
 * DaemonBase.GXProcessId; each test first sets that to the current process id. Ground facts are
 * asserted, queried as exact strings, and abolished all at once. A spec file can be taken
 * repeatedly by the process that holds it, and a final call releases it.
 */
using Jalnora.Specifier.Helper;
using Xunit;

namespace Jalnora.Specifier.Tests
{
    public class DaemonGlobalsTests
    {
        [Fact]
        public void GroundFactsAreSharedThroughTheGlobalsSegment()
        {
            DaemonBase.GXProcessId = System.Diagnostics.Process.GetCurrentProcess().Id;
            // Abolishing first clears facts left by earlier runs, so the first query starts out
            // false.
            GenBaseDaemon.GlobalAbolishGround();
            Assert.False(GenBaseDaemon.GlobalCallGround("table_clos(customer)"));

            GenBaseDaemon.GlobalAssertGround("table_clos(customer)");

            Assert.True(GenBaseDaemon.GlobalCallGround("table_clos(customer)"));
            // A query matches only the exact fact asserted, not the same form with another
            // argument.
            Assert.False(GenBaseDaemon.GlobalCallGround("table_clos(invoice)"));
            GenBaseDaemon.GlobalAbolishGround();
            Assert.False(GenBaseDaemon.GlobalCallGround("table_clos(customer)"));
        }

        [Fact]
        public void SpecFileOwnedByThisProcessCanBeTakenAgainAndReleased()
        {
            DaemonBase.GXProcessId = System.Diagnostics.Process.GetCurrentProcess().Id;

            // The same process may take the same spec file again, and the call with false releases
            // it.
            Assert.True(GenBaseDaemon.CanGenerate(15, "order.spc", true));
            Assert.True(GenBaseDaemon.CanGenerate(15, "order.spc", true));
            Assert.True(GenBaseDaemon.CanGenerate(15, "order.spc", false));
        }
    }
}
