using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Helpers
{
	/// <summary>
	/// Remembers "needs specification" results by object, keyed to the time each check was made.
	/// </summary>
	public class ReferenceCheckCache
	{
		private readonly IDictionary<EntityKey, DateTime> m_NeedSpecDates = new Dictionary<EntityKey, DateTime>(500);
		private readonly IDictionary<EntityKey, DateTime> m_DontSpecDates = new Dictionary<EntityKey, DateTime>(500);

		public void AddResult(EntityKey objectKey, bool result, DateTime checkTime)
		{
			(result ? m_NeedSpecDates : m_DontSpecDates)[objectKey] = checkTime;
		}

		public bool ContainsResult(EntityKey objectKey, DateTime lastBuildTime, out bool result)
		{
			DateTime checkTime;
			// A positive result stays valid while the last build is no later than the check; a
			// later build needs a new check.
			if (m_NeedSpecDates.TryGetValue(objectKey, out checkTime) && lastBuildTime <= checkTime)
			{
				//result: true -> need spec. Con lastBuildTime <= checkTime  se indica que el objeto se necesita especificar
				result = true;
				return true;
			}

			// A negative result stays valid while no check happened after the last build. With
			// both times equal, the positive result wins, because it is tested first.
			if (m_DontSpecDates.TryGetValue(objectKey, out checkTime) && lastBuildTime >= checkTime)
			{
				//result: false -> no need spec. Con lastBuildTime >= checkTime  se indica que no se necesita especificar
				result = false;
				return true;
			}

			result = false;
			return false;
		}
	}
}
