/*
 * Adds a child list to LeafItem, giving a tree that can be walked, written as nested XML and
 * rebuilt from it. The child collection sets each added item's parent to this node, so adding
 * through Items is what links the tree. Subclasses supply lazy loading through EnsureItemsLoad and
 * decide which child elements become items through DeserializeItem.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Resources;
using Jalnora.Common.Location;

namespace Jalnora.Common.Helpers.Structure
{
    public abstract class StructureItem<TItemContent> : LeafItem<TItemContent>, IInternalStructureItem
    {
        protected StructureItemCollection m_Items;

        protected StructureItem(IStructureItem parent, TItemContent content)
            : base(parent, content)
        {
            m_Items = new StructureItemCollection(this);
        }

        protected StructureItem(TItemContent content)
            : this(null, content)
        {
        }

        #region IStructureItem Members

        [Browsable(false)]
        [KmwCollection(UseRoot=false)]
        public virtual IList<IStructureItem> Items
        {
            get
            {
                // This runs on every access so subclasses can fill m_Items on first use; code that
                // reads m_Items directly skips it.
                EnsureItemsLoad();
                return m_Items;
            }
        }

        protected virtual void EnsureItemsLoad()
        {
        }

        public IEnumerable<TType> GetItems<TType>() where TType : class, IStructureItem
        {
            return Items.OfType<TType>();
        }

        public override bool IsLeafItem
        {
            get { return false; }
        }

        /// <summary>
        /// The walk is depth-first and pre-order: this node comes first, then each child's own
        /// walk, so a leaf child yields only itself if it matches.
        /// </summary>
        public override IEnumerable<TType> GetAllItems<TType>()
        {
            //Devuelvo el item actual
            if (this is TType)
                yield return this as TType;
            //Luego busco en los items propios
            foreach (IStructureItem item in Items)
            {
                foreach (TType desiredItem in item.GetAllItems<TType>())
                    yield return desiredItem;
            }
        }

        public override string GetTagName()
        {
            return "Level";
        }

        /// <summary>
        /// This uses the WriteStructureItemInfo hook rather than the leaf WriteItemInfo hook, then
        /// nests each child's element before closing this one.
        /// </summary>
        public override void Serialize(XmlWriter writer)
        {
            writer.WriteStartElement(GetTagName());
            WriteStructureItemInfo(writer);
            foreach (IStructureItem item in Items)
            {
                item.Serialize(writer);
            }
            writer.WriteEndElement();
        }

        protected virtual void WriteStructureItemInfo(XmlWriter writer)
        {
        }

        public override void Deserialize(XmlNode node)
        {
            ReadItemInfo(node);
            // "*" selects every child element, but only those that DeserializeItem turns into an
            // item are added; the base returns null, so nothing is added unless a subclass
            // overrides it.
            foreach (XmlNode itemNode in node.SelectNodes("*"))
            {
                IStructureItem item = DeserializeItem(itemNode);
                if (item != null)
                    Items.Add(item);
            }
        }

        protected virtual IStructureItem DeserializeItem(XmlNode childNode)
        {
            return null;
        }

        /// <summary>
        /// Each name that repeats an earlier sibling, ignoring case, so "A" and "a" clash, adds one
        /// error at the given position; the first item with a name is kept.
        /// </summary>
        protected bool ValidateUniqueChildrenNames(OutputMessages output, IPosition messagePosition)
        {
            bool valid = true;
            Dictionary<string, IStructureItem> itemNames = new Dictionary<string, IStructureItem>(Items.Count,System.StringComparer.InvariantCultureIgnoreCase);
            foreach (IStructureItem item in Items)
            {
                if (itemNames.ContainsKey(item.Name))
                {
                    output.Add(new OutputError(Messages.FormatDuplicateElementNameInStructure(item.Name, Name), new IPosition[] { messagePosition }));
                    valid = false;
                }
                else
                    itemNames.Add(item.Name, item);
            }
            return valid;
        }

        #endregion
    }
}
