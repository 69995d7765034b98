/*
 * Two filters for candidate objects: one rejects only the key it was given, and the other rejects
 * any object whose parent chain reaches that key or loops back on itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	public class ExcludeKeyFilter 
	{
		readonly EntityKey m_Key;

		public ExcludeKeyFilter(EntityKey key)
		{
			m_Key = key;
		}

		public bool IsValid(EntityKey key)
		{
			return key != m_Key;
		}

		public bool IsValid(IKBObject kbObject)
		{
			return IsValid(kbObject.Key);
		}
	}

	public class ParentCyclicReferencesFilter
	{
		readonly EntityKey m_Key;

		public ParentCyclicReferencesFilter(EntityKey key)
		{
			m_Key = key;
		}

		public bool IsValid(IKBObject kbObject)
		{
			List<EntityKey> ancestors = new List<EntityKey>();
			// The chain is seeded with the stored key, so meeting it among the parents returns
			// false, just as a repeated ancestor does.
			ancestors.Add(m_Key);

			// Ascend the parent tree looking for ciclic references.
			IKBObject current = kbObject;
			while (current != null)
			{
				if (ancestors.Contains(current.Key))
					return false;

				ancestors.Add(current.Key);
				current = current.ParentKey != null ? kbObject.Model.Objects.Get(current.ParentKey) : null;
			}

			return true;
		}

	}
}
