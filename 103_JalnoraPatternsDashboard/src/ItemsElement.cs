/*
 * Holds the ordered list of action and link entries under a dashboard instance and keeps each
 * entry's Parent pointing back to it. Every addition goes through one collection, whether it comes
 * from Add, AddAction, AddLink, LoadFrom or the Items property. That collection's ItemAdded
 * handler assigns the parent and throws for any other element type. LoadFrom rebuilds the list
 * from the Action and Link children of an Items pattern element, and SaveTo writes them back in
 * list order. GetElement resolves one path segment to the n-th action or link and hands the rest
 * of the path to that entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Interfaces;
using Jalnora.Packages.Patterns;

#pragma warning disable 1591

namespace Jalnora.Patterns.Dashboard
{
	public class ItemsElement : IEnumerable<IDashboardInstanceElement>, IDashboardInstanceElement
	{
        /// <summary>
        /// Stays "&lt;Unknown&gt;" until LoadFrom copies the pattern element's name into it.
        /// </summary>
        protected string m_ElementName;
        #region Lista de objetos hijo

        /// <summary>
        /// Single store for both entry kinds, kept in insertion order. The Actions and Links views
        /// and the saved child order are all derived from it.
        /// </summary>
        BaseCollection<IDashboardInstanceElement> m_Items;
        public ItemsElement()
		{
            Initialize();
		}
        /// <summary>
        /// Replaces the collection with a new empty one and subscribes Items_ItemAdded to it.
        /// Calling this again discards every current entry, which is how LoadFrom starts from an
        /// empty list.
        /// </summary>
        public void Initialize()
        {
            m_ElementName = "<Unknown>";
            m_Items = new BaseCollection<IDashboardInstanceElement>();
            m_Items.ItemAdded += new EventHandler<CollectionItemEventArgs<IDashboardInstanceElement>>(Items_ItemAdded);
        }

        #region IDashboardInstanceElement Members

        /// <summary>
        /// Not stored here: it asks the parent instance for it. Parent must be set before reading
        /// this property, or the call fails on a null reference.
        /// </summary>
        public DashboardInstance Instance
        {
            get
            {
                return ((IDashboardInstanceElement)Parent).Instance;
            }
        }

        DashboardInstance m_Parent;
        /// <summary>
        /// Only internal code assigns it. It stays null for a new or cloned ItemsElement until
        /// assigned.
        /// </summary>
        public DashboardInstance Parent
        {
            get { return m_Parent; }
            internal set { m_Parent = value; }
        }
        IDashboardInstanceElement IDashboardInstanceElement.Parent
        {
            get { return Parent; }
        }

        internal string ElementName
        {
            get { return m_ElementName; }
        }
        #endregion

        /// <summary>
        /// Builds a new read-only list on every read by filtering the entries for ActionElement,
        /// keeping their relative order. Adding to the result does not change this object; use
        /// AddAction or Add instead.
        /// </summary>
        public IBaseCollection<ActionElement> Actions
        {
            get
            {
                IBaseCollection<ActionElement> c = new BaseCollection<ActionElement>();
                foreach (IDashboardInstanceElement item in m_Items)
                {
                    if (item is ActionElement)
                        c.Add((ActionElement)item);
                }
                return c.AsReadOnly();
            }
        }
        /// <summary>
        /// Same filtering as Actions, but for LinkElement. Each read walks the whole list again.
        /// </summary>
        public IBaseCollection<LinkElement> Links
        {
            get
            {
                IBaseCollection<LinkElement> c = new BaseCollection<LinkElement>();
                foreach (IDashboardInstanceElement item in m_Items)
                {
                    if (item is LinkElement)
                        c.Add((LinkElement)item);
                }
                return c.AsReadOnly();
            }
        }
        /// <summary>
        /// Returns the live collection, not a copy. Items added through it still pass through
        /// Items_ItemAdded, so they get their parent set and non-action, non-link types are
        /// rejected.
        /// </summary>
        public IBaseCollection<IDashboardInstanceElement> Items
        {
            get
            {
                return m_Items;
            }
        }

        #region IEnumerable<IDashboardInstanceElement> Members

        public IEnumerator<IDashboardInstanceElement> GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((System.Collections.IEnumerable)m_Items).GetEnumerator();
        }

        #endregion
        /// <summary>
        /// The collection's ItemAdded handler sets the item's Parent. Only ActionElement and
        /// LinkElement are accepted.
        /// </summary>
        public void Add(IDashboardInstanceElement item)
        {
            m_Items.Add(item);
        }

        #region Acciones

        /// <summary>
        /// The new action is parented by Items_ItemAdded and returned, so the caller can fill in
        /// its properties.
        /// </summary>
        public ActionElement AddAction()
        {
            ActionElement action = new ActionElement();
            m_Items.Add(action);
            return action;
        }
        public ActionElement AddAction(string name)
        {
            ActionElement action = new ActionElement(name);
            m_Items.Add(action);
            return action;
        }
        /// <summary>
        /// Compares names with ordinal string equality, so matching is case-sensitive. The search
        /// runs over the rebuilt Actions view, and the result when no name matches comes from that
        /// collection's Find.
        /// </summary>
        public ActionElement FindAction(string name)
        {
            return Actions.Find(delegate(ActionElement actionElement)
            {
                return actionElement.Name == name;
            });

        }
        private void Actions_ItemAdded(object sender, CollectionItemEventArgs<ActionElement> e)
        {
            e.Data.Parent = this;
        }

        #endregion
        #region Ligas

        public LinkElement AddLink()
        {
            LinkElement link = new LinkElement();
            m_Items.Add(link);
            return link;
        }
        public LinkElement AddLink(string name)
        {
            LinkElement link = new LinkElement(name);
            m_Items.Add(link);
            return link;
        }

        /// <summary>
        /// Same lookup as FindAction, run over the Links view.
        /// </summary>
        public LinkElement FindLink(string name)
        {
            return Links.Find(delegate(LinkElement linkElement)
            {
                return linkElement.Name == name;
            });
        }
        private void Links_ItemAdded(object sender, CollectionItemEventArgs<LinkElement> e)
        {
            e.Data.Parent = this;
        }
        #endregion

        /// <summary>
        /// Central hook for every insertion. It sets Parent for actions and links, then returns
        /// early so the throw below is reached only by other types.
        /// </summary>
        private void Items_ItemAdded(object sender, CollectionItemEventArgs<IDashboardInstanceElement> e)
        {
            if (e.Data is ActionElement)
            {
                ((ActionElement)e.Data).Parent = this;
                return;
            }
            if (e.Data is LinkElement)
            {
                ((LinkElement)e.Data).Parent = this;
                return;
            }

            throw new PatternInstanceException(string.Format("An object of an unexpected type {0} was added as child of {1}.", e.Data.GetType(), GetType()));

        }

        string m_InternalPath;
        public string InternalPath
        {
            get { return m_InternalPath; }
            internal set { m_InternalPath = value; }
        }

        #endregion

        #region Serializacion de Objetos

        /// <summary>
        /// Loads the specific structure of the object form the Element.
        /// </summary>
        internal void LoadFrom(PatternInstanceElement element)
        {
            this.InternalPath = element.InternalPath;
            if (element == null)
                throw new ArgumentNullException("element");

            // The element must be of the Items type. Its children are then checked again by each
            // child's own LoadFrom.
            if (element.Type != InstanceElements.Items)
                throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, InstanceElements.Items));

            Initialize();
            m_ElementName = element.Name;

            // Children are matched by name. Action and Link children become entries in document
            // order, and any other child name is skipped without error.
            foreach (PatternInstanceElement childElement in element.Children)
            {
                switch (childElement.Name)
                {
                    case InstanceChildren.Items.Action:
                        ActionElement action = new ActionElement();
                        action.LoadFrom(childElement);
                        this.Add(action);
                        break;
                    case InstanceChildren.Items.Link:
                        LinkElement link = new LinkElement();
                        link.LoadFrom(childElement);
                        this.Add(link);
                        break;
                    default:
                        break;

                }
            }
        }

        /// <summary>
        /// Saves the object's structure to the element provided.
        /// </summary>
        internal void SaveTo(PatternInstanceElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            if (element.Type != InstanceElements.Items)
                throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, InstanceElements.Items));

            // Children are written in list order, each as a new child named for its kind. A later
            // lookup by type and index therefore finds the same entry again.
            element.Initialize();

            foreach (IDashboardInstanceElement item in m_Items)
            {
                if (item is ActionElement)
                {
                    PatternInstanceElement childElement = element.Children.AddNewElement(InstanceChildren.Items.Action);
                    ((ActionElement)item).SaveTo(childElement);
                }
                else if (item is LinkElement)
                {
                    PatternInstanceElement childElement = element.Children.AddNewElement(InstanceChildren.Items.Link);
                    ((LinkElement)item).SaveTo(childElement);
                }
            }
            this.InternalPath = element.InternalPath;
            element.Attributes.SilentResetProperty(Constants.PatternInstanceElementIsSerializing);
        }
        private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
        {
            if (isAttDefault == false && attValue != null)
                element.Attributes.SilentSetPropertyValue(attName, attValue);
        }
        #endregion

        #region Clone

        /// <summary>
        /// Deep copy: each entry's own Clone runs and the result is added, so the copies get this
        /// new list as parent. Parent and element name are not carried over.
        /// </summary>
        public ItemsElement Clone()
        {
            ItemsElement itemsElement = new ItemsElement();
            foreach (IDashboardInstanceElement item in this)
            {
                itemsElement.Add(item.Clone());
            }
            return itemsElement;
        }
        IDashboardInstanceElement IDashboardInstanceElement.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The caller's list is consumed: the first segment is parsed and removed before the rest
        /// is passed to the chosen child. With entries Action, Link, Action, a segment for Action
        /// index 1 selects the second action (the third entry). An index outside the filtered view
        /// returns null, while an unknown child type throws.
        /// </summary>
        internal object GetElement(List<string> path)
        {
            if (path.Count == 0)
                return this;
            string childType;
            int childIndex;
            DashboardInstance.ParseChildPath(path[0], out childType, out childIndex);

            path.RemoveAt(0);

            switch (childType)
            {
                case InstanceChildren.Items.Action:
                    // Each mention of Actions rebuilds the filtered view, so this single lookup
                    // builds it up to three times.
                    if (Actions != null && childIndex >= 0 && childIndex < Actions.Count)
                        return Actions[childIndex].GetElement(path);
                    break;
                case InstanceChildren.Items.Link:
                    if (Links != null && childIndex >= 0 && childIndex < Links.Count)
                        return Links[childIndex].GetElement(path);
                    break;
                default:
                    throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childType, GetType()));
            }
            return null;
        }
        /// <summary>
        /// Returns the Items element-type constant rather than the element name or item count.
        /// </summary>
        public override string ToString()
        {
            return InstanceElements.Items;
        }
        #endregion
    }
}
