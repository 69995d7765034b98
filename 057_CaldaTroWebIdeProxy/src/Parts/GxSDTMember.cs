/*
 * Wraps a single SDT item for the web IDE proxy, passing reads and writes of name, description,
 * collection flag and key straight to the wrapped SDTItem. Property access goes through a
 * GxPropertiesObject that is built on first use, and the data type string is read through that
 * object. Type changes go through TryParseType.
 */
using CaldaTro.Common.Parts.SDT;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.Common.Types;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxSDTMember
    {
        /// <summary>
        /// The wrapped item; every member except the constructors reads or writes through it, so it
        /// has to be set before any member is used.
        /// </summary>
        SDTItem m_item;
        GxPropertiesObject m_properties;

        internal SDTItem InnerItem { get { return m_item; } }

        internal GxSDTMember(SDTItem item)
        {
            m_item = item;
        }

        public GxSDTMember()
        {
        }

        public string Name
        {
            get
            {
                return m_item.Name;
            }
        }

        public string FullName
        {
            get
            {
                return m_item.FullName;
            }
        }

        public GxPropertiesObject Properties
        {
            get
            {
                if (m_properties == null)
                {
                    // Built once and cached, so later reads share the same properties object and
                    // its state.
                    m_properties = new GxPropertiesObject(m_item, "SDTITEM");
                }
                return m_properties;
            }
        }

        public GxEntityKey Key
        {
            get { return new GxEntityKey(m_item.ItemEntity.Key); }
        }

        public bool IsCollection
        {
            get { return m_item.IsCollection; }
            set { m_item.IsCollection = value; }
        }

        public string Description
        {
            get { return m_item.Description; }
            set { m_item.Description = value; }
        }

        public string CollectionItemName
        {
            get { return m_item.CollectionItemName; }
        }

        public string DataTypeString
        {
            get
            {
                return Properties.GetPropertyValueString("DataTypeString");
            }
        }

        public bool TryParseType(GxKBModel model, string expression)
        {
            // The expression is first parsed as a plain type, and only if that fails is it retried
            // as "domain:" plus the expression. For example, "Amount" that is not a type name is
            // retried as "domain:Amount". Returns false only when both attempts fail.
            return DataType.ParseInto(model.InnerModel, expression, m_item) || DataType.ParseInto(model.InnerModel, string.Format("domain:{0}", expression), m_item);
        }
    }
}
