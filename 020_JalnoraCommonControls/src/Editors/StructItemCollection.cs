using System.Collections.Generic;

namespace Jalnora.Common.Controls.Editors
{
    /// <summary>The children of a <see cref="StructItem"/>; adding one makes the owner its parent.</summary>
    public class StructItemCollection : List<StructItem>
    {
        private readonly StructItem m_Owner;

        public StructItemCollection(StructItem owner)
        {
            m_Owner = owner;
        }

        public new void Add(StructItem item)
        {
            item.Parent = m_Owner;
            base.Add(item);
        }

        public new bool Remove(StructItem item)
        {
            if (base.Remove(item))
            {
                item.Parent = null;
                return true;
            }
            return false;
        }

        /// <summary>Puts the item where the position says, relative to a child of the owner (or first / last).</summary>
        public void InsertAt(StructPosition position, StructItem item)
        {
            int index;
            switch (position.RefType)
            {
                case RefTypeEnum.FirstChildOf:
                    index = 0;
                    break;
                case RefTypeEnum.Before:
                    index = IndexOf(position.RefItem);
                    break;
                case RefTypeEnum.After:
                    index = IndexOf(position.RefItem) + 1;
                    break;
                default:
                    index = Count;
                    break;
            }
            if (index < 0 || index > Count)
                index = Count;
            item.Parent = m_Owner;
            Insert(index, item);
        }
    }
}
