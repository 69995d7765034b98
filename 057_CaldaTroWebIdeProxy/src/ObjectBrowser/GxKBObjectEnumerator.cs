/*
 * Walks the objects of a knowledge base model that pass an ObjectBrowserFilter, one match at a
 * time, and wraps each one as a GxKBObject. LoadEnumerator picks a single source group from the
 * filter and turns it into a list of inner enumerators. MoveNext drains those in order, asks the
 * filter's MatchFilter about every object and stops at the first hit, so all the other criteria
 * are still applied to each object. Reset rewinds every inner enumerator and the outer one, then
 * sets the first-time flag so that the next MoveNext starts again from the first source.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.WebIdeProxy.Internals;

namespace CaldaTro.WebIdeProxy.ObjectBrowser
{
    public class GxKBObjectEnumerator
    {
        /// <summary>
        /// Outer enumerator over the per-source inner enumerators; its Current is the inner
        /// enumerator being drained.
        /// </summary>
        private IEnumerator<IEnumerator<KBObject>> m_enumerator;
        private ObjectBrowserFilter m_filter;
        private GxKBObject m_current = new GxKBObject(null);
        /// <summary>
        /// Tells MoveNext to step the outer enumerator onto its first entry before reading Current.
        /// </summary>
        bool m_firstTime = true;

        public GxKBObjectEnumerator()
        {
        }

        private GxKBObjectEnumerator(ObjectBrowserFilter filter, GxKBModel model)
        {
            // With a null filter or model nothing is loaded, and both m_enumerator and m_filter
            // stay null.
            if (filter != null && model != null)
            {
                LoadEnumerator(filter, model);
                m_filter = filter;
            }
        }

        public static GxKBObjectEnumerator Create(ObjectBrowserFilter filter, GxKBModel model)
        {
            return new GxKBObjectEnumerator(filter, model);
        }

        /// <summary>
        /// Only the first non-empty group is used, in the order categories, folders, modules,
        /// types, then name pattern. For example, a filter with two categories and one folder
        /// enumerates just the category members, and MatchFilter checks the folder condition later.
        /// </summary>
        private void LoadEnumerator(ObjectBrowserFilter filter, GxKBModel model)
        {

            List<IEnumerator<KBObject>> lst_enumerator = new List<IEnumerator<KBObject>>();
            if (filter.Categories.Count > 0)
            {
                foreach (Objects.GxCategory cat in filter.Categories)
                {
                    lst_enumerator.Add(((KBCategory)cat.InnerKBObject).AllMembers.GetEnumerator());
                }
            }
            else if (filter.Folders.Count > 0)
            {
                foreach (Objects.GxFolder folder in filter.Folders)
                {
                    lst_enumerator.Add(((Folder)folder.InnerKBObject).AllObjects.GetEnumerator());
                }
            }
            else if (filter.Modules.Count > 0)
            {
                // Modules combined with types give one enumerator per module and type pair, so two
                // modules and three types add six.
                foreach (Objects.GxModule module in filter.Modules)
                {
                    if (filter.Types.Count > 0)
                    {
                        foreach (GxKBObjectDescriptor type in filter.Types)
                        {
                            lst_enumerator.Add(model.InnerModel.Objects.GetChildren(module.InnerKBObject, new System.Guid(type.TypeId)).GetEnumerator());
                        }
                    }
                    else
                    {
                        lst_enumerator.Add(model.InnerModel.Objects.GetChildren(module.InnerKBObject).GetEnumerator());
                    }
                }
            }
            else if (filter.Types.Count > 0)
            {
                foreach (GxKBObjectDescriptor descriptor in filter.Types)
                {
                    // When IsPattern accepts the pattern, every object of the type is enumerated
                    // and the pattern is left to MatchFilter; otherwise the model's partial-name
                    // lookup narrows the set first.
                    if (Jalnora.Common.Helpers.Strings.StringPatternHelper.IsPattern(filter.Pattern))
                    {
                        lst_enumerator.Add(model.InnerModel.Objects.GetAll(new System.Guid(descriptor.TypeId)).GetEnumerator());
                    }
                    else
                    {
                        lst_enumerator.Add(model.InnerModel.Objects.GetByPartialName(new System.Guid(descriptor.TypeId), filter.Pattern).GetEnumerator());
                    }
                }
            }
            else
            {
                if (Jalnora.Common.Helpers.Strings.StringPatternHelper.IsPattern(filter.Pattern))
                {
                    lst_enumerator.Add(model.InnerModel.Objects.GetAll().GetEnumerator());
                }
                else
                {
                    // With no group set, the namespaces list goes to the partial-name lookup along
                    // with the pattern.
                    lst_enumerator.Add(model.InnerModel.Objects.GetByPartialName(filter.Namespaces, filter.Pattern).GetEnumerator());
                }
            }
            m_enumerator = lst_enumerator.GetEnumerator();
        }

        #region Enumeration

        public GxKBObject Current
        {
            get
            {
                return m_current;
            }
        }

        /// <summary>
        /// Returns after the first accepted object and leaves the inner enumerator positioned
        /// there, so the next call continues with the following object. An object reached through
        /// two sources is yielded once per source.
        /// </summary>
        public bool MoveNext()
        {
            if (m_firstTime)
            {
                //This only occurs the first time, because the enumarator has been reset previously.
                m_enumerator.MoveNext();
                m_firstTime = false;
            }

            // The loop ends when the outer list enumerator moves past its last entry and its
            // Current falls back to null; an empty source list ends it at once.
            while (m_enumerator.Current != null)
            {
                while (m_enumerator.Current.MoveNext())
                {
                    if (m_filter.MatchFilter(m_enumerator.Current.Current))
                    {
                        m_current = GxKBObjectFactory.Create(m_enumerator.Current.Current);
                        return true;
                    }
                }
                // The current inner enumerator is exhausted, so advance to the next source.
                m_enumerator.MoveNext();
            }
            return false;
        }

        /// <summary>
        /// Inner enumerators are reset one by one; the outer one is then rewound again because that
        /// loop left it at the end.
        /// </summary>
        public void Reset()
        {
            m_current = GxKBObjectFactory.Create(null);
            m_enumerator.Reset();
            while (m_enumerator.MoveNext())
            {
                m_enumerator.Current.Reset();
            }
            m_enumerator.Reset();
            m_firstTime = true;
        }
        #endregion
    }
}
