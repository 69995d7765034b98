using System.Reflection;
using GeneXus.Application;
using GeneXus.Security.API;
using Xunit;

namespace Jalnora.Security.API.Tests
{
	public class MigrationAndScriptTests
	{
		[Fact]
		public void ASubmittedMigrationThatFailsOnItsWorkerIsLoggedNotRethrown()
		{
			// What executeSubmit queues on the thread pool, run here on a migration whose data store
			// has no connection, so its first statement fails. Rethrown there, it would end the process.
			var queued = new gammigra401to402(new GxContext());
			queued.initialize();
			MethodInfo worker = typeof(gammigra401to402).GetMethod("executePrivateCatch", BindingFlags.NonPublic | BindingFlags.Instance);
			worker.Invoke(new gammigra401to402(new GxContext()), new object[] { queued });
		}
	}
}
