/*
 * Checks SpecResultInterpreter.LoadSpecResult on files that are absent. A missing result file
 * gives null and must leave the named mutex free. A child whose navigation file is missing is
 * dropped from the parent's children.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace CaldaTro.Common.Tests
{
	/// <summary>
	/// The specification result files that SpecResultInterpreter reads one at a time.
	/// </summary>
	public class CaldaTroCommonFindsTests
	{
		[Fact]
		public void LoadSpecResultOfAMissingFileLeavesTheMutexFree()
		{
			using (Mutex mutex = new Mutex(false, "GX.SpecResultMutex"))
			{
				Assert.Null(SpecResultInterpreter.LoadSpecResult(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml")));
				bool taken = false;
				// A Mutex is re-entrant for the thread that owns it, so a probe from this thread
				// would succeed even if LoadSpecResult had left it held. A second thread is needed
				// to see whether it is free. WaitOne(0) returns at once instead of blocking.
				Thread other = new Thread(() => { taken = mutex.WaitOne(0); if (taken) mutex.ReleaseMutex(); });
				other.Start();
				other.Join();
				Assert.True(taken);
			}
		}

		[Fact]
		public void LoadSpecResultLeavesOutAChildWhoseFileIsMissing()
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			// The child's ObjNavig names a fresh GUID file under the temp folder, which is never
			// written.
			File.WriteAllText(path, "<ObjectSpec><Object><ObjId>7</ObjId><ObjName>Customer</ObjName><Objects><Object><ObjNavig>" +
				Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml") + "</ObjNavig></Object></Objects></Object><Result>genreq</Result></ObjectSpec>");
			try
			{
				SpecificationResult result = SpecResultInterpreter.LoadSpecResult(path);
				Assert.Equal("Customer", result.Name);
				Assert.Empty(result.children);
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
