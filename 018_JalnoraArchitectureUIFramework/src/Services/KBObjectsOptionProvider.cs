/*
 * Supplies KB objects of chosen types as options and shows each by its Name. On the first read of
 * Items it gathers the objects of each type Guid from the current model's object cache, optionally
 * keeping only those a filter accepts, and keeps that list for later reads. The three constructors
 * reduce a single filter, a filter list or no filter to the same two fields.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;

using Jalnora.Common.Framework.Commands;

using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Commands;

using Jalnora.Common.Properties;

namespace Jalnora.Architecture.UI.Framework.Services
{
    public class KBObjectsOptionProvider : OptionProvider<IKBObject>
    {
        /// <summary>
        /// Null until Items is first read and never reset afterwards, so objects created or removed
        /// later are not reflected in the options.
        /// </summary>
        private List<IKBObject> m_Objects;
		private readonly IEnumerable<Predicate<IKBObject>> m_Filters;
		private readonly IEnumerable<Guid> m_Types;
        public KBObjectsOptionProvider(IEnumerable<Guid> types)
            : this(types, (IEnumerable<Predicate<IKBObject>>)null)
        {
        }
					
        /// <summary>
        /// A null filter becomes a null filter list, which sends Items down the unfiltered branch.
        /// </summary>
        public KBObjectsOptionProvider(IEnumerable<Guid> types, Predicate<IKBObject> filter)
			: this(types, filter != null ? new Predicate<IKBObject>[] { filter } : null)
		{
        }

		public KBObjectsOptionProvider(IEnumerable<Guid> types, IEnumerable<Predicate<IKBObject>> filters)
		{
			m_Types = types;
			m_Filters = filters;
		}

        public override IEnumerable<IKBObject> Items
        {
            get 
			{ 
				if (m_Objects == null)
				{
					m_Objects = new List<IKBObject>();
					// If no KB is open or the cache is unavailable at the first read, the empty
					// list is kept and returned from then on.
					if (UIServices.KB.CurrentKB != null && UIServices.Objects.Cache.IsAvailable)
					{
						if (m_Filters == null)
						{
							// m_Types must be non-null by the time Items is read with a KB open,
							// because foreach over null throws.
							foreach (Guid type in m_Types)
							{
								m_Objects.AddRange(UIServices.Objects.Cache.GetAll(UIServices.KB.CurrentModel, type));
							}
						}
						else
						{
							foreach (Guid type in m_Types)
							{
								foreach (IKBObject obj in UIServices.Objects.Cache.GetAll(UIServices.KB.CurrentModel, type))
								{
									// An object is added whenever a filter in the list returns
									// true for it.
									foreach (Predicate<IKBObject> filter in m_Filters)
									{
										if (filter(obj))
											m_Objects.Add(obj);
									}
								}
							}
						}
					}
				}
				return m_Objects;
			}
        }

        public override string GetString(IKBObject obj)
        {
            return obj.Name;
        }
    }
}
