/*
 * Finds the differences between the old and new default instances and replays them on a user's
 * instance. It runs only the operations that can be adapted to that instance and are safe to
 * execute, then clears the scoped value cache if any ran.
 */
using Jalnora.Common.Helpers;
using Jalnora.Packages.Patterns.Objects;
using System.Collections.Generic;

namespace Jalnora.Packages.Patterns.Engine
{
	internal static class PatternInstanceMerger
	{
		public static bool Merge(PatternInstance oldDefault, PatternInstance newDefault, PatternInstance instance)
		{
			IList<IDeltaOperation> diff = PatternInstanceComparer.CompareInstances(oldDefault, newDefault);

			bool executed = false;
			foreach (IDeltaOperation operation in AdaptOperations(instance, diff))
			{
				operation.Execute();
				executed = true;
			}

			if (executed)
				ScopedValuesCache.Clear();

			return executed;
		}

		/// <summary>
		/// Lazy: each operation is adapted as it is enumerated, and null or unsafe adaptations are
		/// dropped.
		/// </summary>
		internal static IEnumerable<IDeltaOperation> AdaptOperations(PatternBase instance, IEnumerable<IDeltaOperation> diff)
		{
			foreach (IDeltaOperation operation in diff)
			{
				IDeltaOperation adaptedOperation = operation.AdaptTo(instance);
				if (adaptedOperation != null && adaptedOperation.IsSafeToExecute())
				{
					yield return adaptedOperation;
				}
			}
		}
	}
}
