/*
 * Wraps a transaction level and holds one GxStructureItem per child, built at construction. Adds
 * and removes go to the underlying level first, and then LoadLevel refreshes the item list, so
 * wrappers taken earlier from Items are dropped from it. Attributes filters the current items down
 * to attribute wrappers.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.WebIdeProxy.GxProperties;
using Jalnora.Udm.Framework.References;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxTransactionLevel
    {
        internal GxTransactionLevel(CaldaTro.Common.Parts.TransactionLevel level)
        {
            m_level = level;
            // Loading recurses, since each child level item wraps its own level.
            LoadLevel();
        }

        void LoadLevel()
        {
            // The same list object is refilled, so references obtained from Items see the new
            // contents.
            m_items.Clear();
            foreach (IStructureItem item in m_level.Items)
            {
                m_items.Add(new GxStructureItem(item));
            }
        }

        public List<GxTransactionAttribute> Attributes
        {
            get
            {
                // Built fresh on every read; adding to the returned list does not change the
                // level.
                List<GxTransactionAttribute> att = new List<GxTransactionAttribute>();
                foreach (GxStructureItem item in Items)
                {
                    if (item.Type == (int)GxStructureItemType.Attribute)
                    {
                        att.Add(item.Attribute);
                    }
                }
                return att;
            }
        }

        public GxTransactionLevel()
        {
        }

        private Common.Parts.TransactionLevel m_level;

        private GxPropertiesObject m_properties;

        List<GxStructureItem> m_items = new List<GxStructureItem>();

        public List<GxStructureItem> Items
        {
            get { return m_items; }
        }

        public string Name
        {
            get
            {
                return m_level.Name;
            }
            set
            {
                m_level.Name = value;
            }
        }

        public GxPropertiesObject Properties
        {
            get
            {
                if (m_properties == null)
                {
                    m_properties = new GxPropertiesObject(m_level);
                }
                return m_properties;
            }
        }

        public GxStructureItem GetAttribute(int id)
        {
            // Wraps whatever the level returns for that id; the result is a new wrapper, not one
            // of those in Items.
            return new GxStructureItem(m_level.GetAttribute(id));
        }

        public void AddAttribute(string name)
        {
            // An existing attribute with this name in the structure's model is reused. Otherwise a
            // new attribute is created with that name and the default data type.
            Common.Objects.Attribute att = CaldaTro.Common.Objects.Attribute.Get(m_level.Structure.Model, name);
            if (att == null)
            {
                att = new Common.Objects.Attribute(m_level.Structure.Model);
                att.Name = name;
                DataType.SetDefault(att);
            }

            m_level.AddAttribute(att);
            LoadLevel();
        }

        public void AddLevel(string name)
        {
            // The level is added first and named afterwards.
            TransactionLevel level = m_level.AddLevel();
            level.Name = name;
            LoadLevel();
        }

        /// <summary>
        /// Removes the wrapped object from the level and then refreshes the wrapper list.
        /// </summary>
        void RemoveItem(IStructureItem item)
        {
            m_level.Items.Remove(item);
            LoadLevel();
        }

        public void RemoveAttribute(GxTransactionAttribute att)
        {
            RemoveItem(att.InnerTransactionAttribute);
        }

        public void RemoveLevel(GxTransactionLevel level)
        {
            // Reads the other instance's private field, which C# allows within the same class.
            RemoveItem(level.m_level);
        }

        public void ToggleDescriptionAttribute(GxTransactionAttribute att)
        {
            // If the attribute is already the description attribute, the description attribute is
            // cleared; otherwise this attribute becomes the description attribute, replacing any
            // previous one.
            if (att.IsDescriptionAttribute)
            {
                m_level.DescriptionAttribute.Attribute = null;
            }
            else
            {
                m_level.DescriptionAttribute.Attribute = att.InnerTransactionAttribute;
            }
        }
    }
}
