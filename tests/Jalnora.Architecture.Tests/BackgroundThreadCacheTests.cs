/*
 * Uses reflection to reach the cache's private temporary result collection and checks that two
 * threads enumerating it both end, each counting the single added item, once FinishLoad is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Jalnora.Architecture.Common.Cache;
using Xunit;

namespace Jalnora.Architecture.Tests
{
	public class BackgroundThreadCacheTests
	{
		[Fact]
		public void TwoReadersWaitingAtTheEndOfTheTemporaryResultsBothEndWhenTheLoadFinishes()
		{
			// The collection of partial results a first full load fills (private to the cache).
			Type type = typeof(BackgroundThreadCache).GetNestedType("TempCollection", BindingFlags.NonPublic);
			// The second argument lets Activator use a non-public constructor.
			object temp = Activator.CreateInstance(type, true);
			type.GetMethod("Add").Invoke(temp, new object[] { null });
			IEnumerable<object> all = (IEnumerable<object>)type.GetMethod("GetAll").Invoke(temp, new object[] { null });
			int[] counts = new int[2];
			// Each thread writes to its own slot of counts, indexed by i; background threads stop
			// a blocked reader from keeping the process alive.
			Thread[] readers = Enumerable.Range(0, 2).Select(i => new Thread(() => counts[i] = all.Count()) { IsBackground = true }).ToArray();
			foreach (Thread reader in readers)
				reader.Start();
			// The pause gives both readers time to reach the end of the one-item results before
			// the load finishes.
			Thread.Sleep(500);

			type.GetMethod("FinishLoad").Invoke(temp, null);
			// The 5000 ms Join limit turns a reader that stays blocked into a failed assertion
			// instead of a hung test.
			Assert.True(readers.All(reader => reader.Join(5000)), "both readers end");
			Assert.Equal(new[] { 1, 1 }, counts);
		}
	}
}
