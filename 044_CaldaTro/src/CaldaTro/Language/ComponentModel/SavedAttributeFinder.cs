/*
 * Looks up attributes by name for the parser. It searches the model first and then the parser's
 * resolver. Each attribute it finds goes into a per-instance cache keyed by the lower-cased name,
 * so later lookups that differ only in letter case skip both searches.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Objects;

namespace CaldaTro.Language.ComponentModel
{
	public class SavedAttributeFinder : Jalnora.Architecture.Language.ComponentModel.AttributeFinder
	{
		private Dictionary<string, KBObjectWeakReference<CaldaTro.Common.Objects.Attribute>> m_AttCache = new Dictionary<string, KBObjectWeakReference<CaldaTro.Common.Objects.Attribute>>();

		public SavedAttributeFinder(ParserInfo info)
			: base(info)
		{
		}

		public override KBObject GetByName(string name)
		{
			KBObjectWeakReference<CaldaTro.Common.Objects.Attribute> cachedItem = null;
			if (!m_AttCache.TryGetValue(name.ToLower(), out cachedItem))
			{
				if (Info != null && Info.Model != null)
				{
					CaldaTro.Common.Objects.Attribute att = CaldaTro.Common.Objects.Attribute.Get(Info.Model, name);
					if (att == null)
						att = Info.ResolveObject(Info.CurrentModule, CaldaTro.Common.ObjClass.Attribute, name) as CaldaTro.Common.Objects.Attribute;
					if (att != null)
					{
						cachedItem = new KBObjectWeakReference<CaldaTro.Common.Objects.Attribute>(att);
						// Only found attributes are cached, so a name that resolves to nothing
						// queries the model again on every call.
						m_AttCache.Add(name.ToLower(), cachedItem);
					}
				}
			}
			if (cachedItem == null)
				return null;
			return cachedItem.Instance;
		}
	}
}
