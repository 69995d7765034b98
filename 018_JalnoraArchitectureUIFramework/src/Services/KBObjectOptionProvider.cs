/*
 * Supplies the knowledge-base objects of type TKBObject in the current model as options,
 * optionally narrowed by predicates, and shows each by its name. The list is built on the first
 * read of Items and then reused for the life of the provider.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Framework.Services;

namespace Jalnora.Architecture.UI.Framework.Services
{
    public class KBObjectOptionProvider<TKBObject> : OptionProvider<IKBObject>
        where TKBObject: KBObject
    {
        private List<IKBObject> m_Objects;
        private readonly IEnumerable<Predicate<IKBObject>> m_Filters;

        public KBObjectOptionProvider()
            : this((IEnumerable<Predicate<IKBObject>>)null)
        {

        }

        /// <summary>
        /// A null filter becomes a null collection, so it behaves like the parameterless
        /// constructor and keeps every object.
        /// </summary>
        public KBObjectOptionProvider(Predicate<IKBObject> filter)
            : this(filter == null ? null : new Predicate<IKBObject>[] { filter })
        {

        }

        public KBObjectOptionProvider(IEnumerable<Predicate<IKBObject>> filters)
        {
            m_Filters = filters;
        }

        public override IEnumerable<IKBObject> Items
        {
            get
            {
                // Once set, the list is never rebuilt, even if it was left empty because no KB was
                // open or the cache was unavailable.
                if (m_Objects == null)
                {
                    if (UIServices.KB.CurrentKB != null && UIServices.Objects.Cache.IsAvailable)
                    {
                        if (m_Filters == null)
                        {
                            // Objects are looked up by the GUID of the TKBObject type.
                            m_Objects = new List<IKBObject>(UIServices.Objects.Cache.GetAll(UIServices.KB.CurrentModel, typeof(TKBObject).GUID));
                        }
                        else
                        {
                            m_Objects = new List<IKBObject>();
                            foreach (IKBObject obj in UIServices.Objects.Cache.GetAll(UIServices.KB.CurrentModel, typeof(TKBObject).GUID))
                            {
                                // An empty filter collection admits no object, unlike a null one.
                                foreach (Predicate<IKBObject> filter in m_Filters)
                                {
                                    if (filter(obj))
                                        m_Objects.Add(obj);
                                }
                            }
                        }
                    }
                    else
                        m_Objects = new List<IKBObject>();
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
