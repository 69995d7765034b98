using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Collections;

using Jalnora.Architecture.Common.Packages;
using System.Linq;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// KMW enumerator for KBObjectParts collection.
	/// </summary>
	internal class KmwPartsEnumerator : KmwCollectionEnumerator
	{
		public override IEnumerable<Object> GetItems(object container, object collection, SerializationContext context)
		{
			KBObjectPartCollection parts = (KBObjectPartCollection)collection;
			List<KBObjectPart> toSave = new List<KBObjectPart>();
			List<KBObjectPart> needsKickstart = new List<KBObjectPart>();
			
			// Reads of parts are suppressed while enumerating; non-default parts are collected and
			// read afterwards, since reading them here would happen under the lock.
			parts.SupressPartRead.Lock();
			try
			{
				foreach (KBObjectPart p in parts)
				{
					if (p.IsVirtualPart())
						continue;

					// In IdentifiableInfoOnly mode, parts whose descriptor has no identifiable
					// info are left out entirely.
					if (KmwObjectSerialization.HasOption(context, SerializationMode.IdentifiableInfoOnly))
					{
						if (!PackageManager.Manager.GetKBObjectPartDescriptor(p.Type).HasIdentifiableInfo)
							continue;
					}

					toSave.Add(p);

					// Default parts are still serialized but need no read first.
					if (!p.IsDefault)
						needsKickstart.Add(p);
				}
			}
			finally { parts.SupressPartRead.Unlock(); }

			// It's important to kickstart the parts outside of SupressPartRead
			foreach (KBObjectPart np in needsKickstart)
			{
				parts.OnPartRead(np);
			}

			// It's important to produce something outside the lock, or we will deadlock
			return toSave.Cast<Object>();
		}
	}
}
