/*
 * Models a layout section of a device pattern instance: a control name, a theme class reference
 * and an ordered list of item elements, with a flag for each of the first two that records whether
 * it still holds its default. LoadFrom fills the section from a PatternInstanceElement of type
 * "LayoutSection", and SaveTo writes it back, emitting only the attributes that were explicitly
 * set. Every item added to the collection gets this section as its parent through the ItemAdded
 * handler. Instance is resolved through the parent chain, so Class needs a parent before it can
 * format or build a reference. GetElement walks a path of child segments down into the items.
 */
using Jalnora.Common.Collections;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Jalnora.Patterns.WorkWithDevices
{
    public class LayoutSectionElement : IWorkWithDevicesInstanceElement
    {
        /// <summary>
        /// Filled only by LoadFrom via LayoutDataItemElement.ReadCustomProperties; stays null for
        /// sections built in code or cloned.
        /// </summary>
        private string m_CustomProps;
        protected string m_ElementName;
        private string m_ControlName;
        /// <summary>
        /// When true, SaveAttribute skips controlName, so the saved element keeps its own default
        /// instead of a stored value.
        /// </summary>
        private bool m_IsControlNameDefault;
        private PatternThemeClassReference m_Class;
        private bool m_IsClassDefault;
        private BaseCollection<LayoutSectionItemElement> m_Items;
        private IWorkWithDevicesInstanceElement m_Parent;
        private string m_InternalPath;

        private void OnLoadedFrom(PatternInstanceElement element)
        {
            m_CustomProps = LayoutDataItemElement.ReadCustomProperties(element);
        }
        
        public string ST_CustomProperties { get { return m_CustomProps; } }

        public LayoutSectionElement()
        {
            Initialize();
        }

        public LayoutSectionElement(string controlName)
        {
            Initialize();
            ControlName = controlName;
        }

        /// <summary>
        /// Resets every field and replaces the item collection with a new one, hooking the
        /// parent-assigning handler to it. LoadFrom calls this too, so loading again discards
        /// earlier items.
        /// </summary>
        public void Initialize()
        {
            m_ElementName = "<Unknown>";
            m_ControlName = "";
            m_IsControlNameDefault = true;
            m_Class = null;
            m_IsClassDefault = true;
            m_Items = new BaseCollection<LayoutSectionItemElement>();
            m_Items.ItemAdded += new EventHandler<CollectionItemEventArgs<LayoutSectionItemElement>>(Items_ItemAdded);
        }

        public WorkWithDevicesInstance Instance
        {
            get { return Parent.Instance; }
        }

        public IWorkWithDevicesInstanceElement Parent
        {
            get { return m_Parent; }
            internal set { m_Parent = value; }
        }

        IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
        {
            get { return Parent; }
        }

        internal string ElementName
        {
            get { return m_ElementName; }
        }

        public string ControlName
        {
            get { return m_ControlName; }
            set
            {
                // Any assignment, even an empty string, marks the name as explicit, so SaveTo will
                // write "" rather than omit the attribute.
                m_ControlName = value;
                m_IsControlNameDefault = false;
            }
        }

        public PatternThemeClassReference ClassReference
        {
            get { return m_Class; }
            set
            {
                m_Class = value;
                m_IsClassDefault = false;
            }
        }

        public string Class
        {
            get
            {
                // Formats through the instance model, which is reached via Parent, so a section
                // without a parent cannot produce a non-empty class string.
                if (m_Class != null)
                    return ((ThemeClassReferenceList)m_Class).ToString(Instance.Model);

                return string.Empty;
            }
            set
            {
                // A null value is ignored and leaves the current reference and its default flag
                // unchanged.
                if (value != null)
                {
                    m_Class = new PatternThemeClassReference(Instance.Model, value);
                    m_IsClassDefault = false;
                }
            }
        }

        public IBaseCollection<LayoutSectionItemElement> Items
        {
            get { return m_Items; }
        }

        public LayoutSectionItemElement AddLayoutSectionItem()
        {
            LayoutSectionItemElement item = new LayoutSectionItemElement();
            m_Items.Add(item);
            return item;
        }

        private void Items_ItemAdded(object sender, CollectionItemEventArgs<LayoutSectionItemElement> e)
        {
            // Gives each new item a parent so it can reach Instance; items added by LoadFrom and
            // AddLayoutSectionItem both pass through here.
            e.Data.Parent = this;
        }

        public string InternalPath
        {
            get { return m_InternalPath; }
            internal set { m_InternalPath = value; }
        }

        internal void LoadFrom(PatternInstanceElement element)
        {
            InternalPath = element.InternalPath;
            if (element == null)
                throw new ArgumentNullException("element");

            if (element.Type != "LayoutSection")
                throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "LayoutSection"));

            // Clears previous state before reading, so the values and default flags below come
            // only from this element.
            Initialize();
            m_ElementName = element.Name;
            m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
            m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");
            m_Class = element.Attributes.GetPropertyValue<PatternThemeClassReference>("class");
            m_IsClassDefault = element.Attributes.IsPropertyDefault("class");

            foreach (PatternInstanceElement childElement in element.Children)
            {
                // Children with any other name are skipped.
                if (childElement.Name == "item")
                {
                    LayoutSectionItemElement item = new LayoutSectionItemElement();
                    item.LoadFrom(childElement);
                    ((ICollection<LayoutSectionItemElement>)Items).Add(item);
                }
            }

            OnLoadedFrom(element);
        }

        internal void SaveTo(PatternInstanceElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            if (element.Type != "LayoutSection")
                throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "LayoutSection"));

            // Clears the target element first, then raises the serializing flag silently while the
            // attributes and children are written, and resets it at the end.
            element.Initialize();
            element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
            SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
            SaveAttribute(element, "class", m_Class, m_IsClassDefault);

            if (m_Items != null)
            {
                foreach (LayoutSectionItemElement item in Items)
                {
                    // Items are written in collection order, so the position of each "item" child
                    // matches the index GetElement uses.
                    PatternInstanceElement childElement = element.Children.AddNewElement("item");
                    item.SaveTo(childElement);
                }
            }

            InternalPath = element.InternalPath;
            element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
        }

        private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
        {
            // Writes only values that are explicit and non-null; for example, a section whose
            // class was never set saves no "class" attribute at all.
            if (!isAttDefault && attValue != null)
                element.Attributes.SilentSetPropertyValue(attName, attValue);
        }

        public LayoutSectionElement Clone()
        {
            // Goes through the public setters, so both default flags end up false even when the
            // source held defaults, and the clone will save both attributes if they are non-null.
            // Items are copied with item.Clone. The clone has no parent and keeps "<Unknown>" as
            // its element name.
            LayoutSectionElement clone = new LayoutSectionElement();
            clone.ControlName = ControlName;
            clone.ClassReference = ClassReference;
            foreach (LayoutSectionItemElement item in Items)
                ((ICollection<LayoutSectionItemElement>)clone.Items).Add(item.Clone());

            return clone;
        }

        IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
        {
            return Clone();
        }

        internal object GetElement(List<string> path)
        {
            // The path list is consumed in place: each level removes its first segment before
            // handing the rest to the item.
            if (path.Count == 0)
                return this;

            string childName;
            int childIndex;
            WorkWithDevicesInstance.ParseChildPath(path[0], out childName, out childIndex);
            path.RemoveAt(0);

            if (childName == "item")
            {
                // An index outside the item range yields null instead of an exception, while any
                // child name other than "item" throws.
                if (Items != null && childIndex >= 0 && childIndex < ((ICollection<LayoutSectionItemElement>)Items).Count)
                    return ((IList<LayoutSectionItemElement>)Items)[childIndex].GetElement(path);

                return null;
            }

            throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
        }

        public override string ToString()
        {
            // Shows only the control name, which is empty for a freshly initialized section.
            return string.Format(CultureInfo.CurrentCulture, "{0}", ControlName);
        }
    }
}
