/*
 * Base for tree nodes without children. It holds typed content and a settable parent, and writes
 * itself as a single XML element whose inner data comes from the WriteItemInfo and ReadItemInfo
 * hooks that subclasses override.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace Jalnora.Common.Helpers.Structure
{
    public abstract class LeafItem<TItemContent> : IStructureItem
    {
        protected TItemContent m_Content;
        protected IStructureItem m_Parent;

        protected LeafItem(TItemContent content)
        {
            m_Parent = null;
            m_Content = content;
        }

        protected LeafItem(IStructureItem parent, TItemContent content)
        {
            m_Parent = parent;
            m_Content = content;
        }

        #region IStructureItem Members
        [Browsable(false)]
        public IStructureItem Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }

        [Browsable(false)]
        public object Content
        {
            get { return m_Content; }
        }

        /// <summary>
        /// A leaf yields at most itself, and only when it is of the requested type; StructureItem
        /// overrides this to also walk its children.
        /// </summary>
        public virtual IEnumerable<TType> GetAllItems<TType>() where TType : class, IStructureItem
        {
            if (this is TType)
                yield return this as TType;
        }

        [Browsable(false)]
        public virtual bool IsLeafItem
        {
            get { return true; }
        }

        public virtual string GetTagName()
        {
            return "Item";
        }

        /// <summary>
        /// The start and end element bracket the hook, so whatever WriteItemInfo writes lands
        /// inside this item's tag, which GetTagName names.
        /// </summary>
        public virtual void Serialize(XmlWriter writer)
        {
            writer.WriteStartElement(GetTagName());
            WriteItemInfo(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// This reads only the given node; a leaf has no child nodes to turn into items.
        /// </summary>
        public virtual void Deserialize(XmlNode node)
        {
            ReadItemInfo(node);
        }

        #endregion

        protected virtual void ReadItemInfo(XmlNode node)
        {
        }

        protected virtual void WriteItemInfo(XmlWriter writer)
        {
        }

        public abstract string Name { get; set; }
    }
}
