/*
 * Loads every device pattern instance in the model without its panels. The list is cached in the
 * current apply-pattern context's bag, so later calls within that context reuse it.
 */
namespace Jalnora.Patterns.WorkWithDevices
{
	using System.Collections.Generic;

	using Jalnora.Architecture.Common;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Common.Diagnostics;
	using CaldaTro.Common;
	using Jalnora.Packages.Patterns.Engine;
	using Jalnora.Packages.Patterns.Objects;

	public static class WorkWithCache
	{
		private static string CACHE_KEY { get { return string.Format("Cache::{0}::AllInstances_Fast", WorkWithDevicesPattern.Definition.Name); } }

		public static List<WorkWithDevicesInstance> AllInstances(KBModel model)
		{
			List<WorkWithDevicesInstance> all = null;
			// Without a current context, nothing is cached, and each call reloads all instances.
			if (ApplyPatternContext.Current != null && ApplyPatternContext.Current.Bag.TryGetValue(CACHE_KEY, out object value))
				all = (List<WorkWithDevicesInstance>)value;

			if (all == null)
			{
				all = new List<WorkWithDevicesInstance>();
				foreach (PatternInstance instance in PatternInstance.GetInstances(model, WorkWithDevicesPattern.Definition, PatternInstance.OpenOptions.NoLoadPanels))
				{
					WorkWithDevicesInstance f = WorkWithDevicesInstance.FastLoad(instance);
					all.Add(f);
				}

				if (ApplyPatternContext.Current != null)
					ApplyPatternContext.Current.Bag.Add(CACHE_KEY, all);
			}
			// Callers receive a copy of the list, so adding or removing items leaves the cached
			// list intact. The instances themselves are shared.
			return new List<WorkWithDevicesInstance>(all);
		}

	}
}
