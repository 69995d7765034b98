/*
 * Returns all WorkWith pattern instances of a model, each loaded with FastLoad without opening its
 * object. When an ApplyPatternContext is current, the list is kept in its bag under a key built
 * from the pattern definition name.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Framework;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Engine;

namespace Jalnora.Patterns.WorkWith
{
	public static class WorkWithCache
	{
		static string CACHE_KEY
		{
			get { return string.Format("Cache::{0}::AllInstances_Fast", WorkWithPattern.Definition.Name); }
		}

		public static List<WorkWithInstance> AllInstances (KBModel model)
		{
			List<WorkWithInstance> all = null;
			object all_obj;
			// With no current context nothing is cached, and the instances are reloaded on every
			// call.
			if (ApplyPatternContext.Current != null && ApplyPatternContext.Current.Bag.TryGetValue(CACHE_KEY, out all_obj))
			{
				all = (List<WorkWithInstance>)all_obj;
			}
			if (all == null)
			{
				all = new List<WorkWithInstance>();

				foreach (PatternInstance instance in PatternInstance.GetInstances(model, WorkWithPattern.Definition, PatternInstance.OpenOptions.DoNotOpenObject))
				{
					WorkWithInstance wwInstance = WorkWithInstance.FastLoad(instance);
					all.Add(wwInstance);
				}
				if (ApplyPatternContext.Current != null)
				{
					ApplyPatternContext.Current.Bag.Add(CACHE_KEY, all);
				}
			}
			// Callers get a shallow copy, so adding or removing items never changes the cached
			// list.
			List<WorkWithInstance> clone = new List<WorkWithInstance>(all);
			return clone;
		}
	}
}
