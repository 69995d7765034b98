namespace Jalnora.Common.Controls.Editors
{
    /// <summary>
    /// A place in the tree of a <see cref="StructEditor"/>, given relative to an item: as the root,
    /// as its first or last child, or before or after it.
    /// </summary>
    public class StructPosition
    {
        private readonly RefTypeEnum m_RefType;
        private readonly StructItem m_RefItem;

        private StructPosition(RefTypeEnum refType, StructItem refItem)
        {
            m_RefType = refType;
            m_RefItem = refItem;
        }

        public RefTypeEnum RefType { get { return m_RefType; } }
        public StructItem RefItem { get { return m_RefItem; } }

        public static StructPosition Undefined() { return new StructPosition(RefTypeEnum.Undefined, null); }
        public static StructPosition Root() { return new StructPosition(RefTypeEnum.Root, null); }
        public static StructPosition FirstChildOf(StructItem item) { return new StructPosition(RefTypeEnum.FirstChildOf, item); }
        public static StructPosition LastChildOf(StructItem item) { return new StructPosition(RefTypeEnum.LastChildOf, item); }
        public static StructPosition Before(StructItem item) { return new StructPosition(RefTypeEnum.Before, item); }
        public static StructPosition After(StructItem item) { return new StructPosition(RefTypeEnum.After, item); }

        /// <summary>The item that will be the parent of what is put at this position (null for the root).</summary>
        public StructItem ParentItem
        {
            get
            {
                switch (m_RefType)
                {
                    case RefTypeEnum.FirstChildOf:
                    case RefTypeEnum.LastChildOf:
                        return m_RefItem;
                    case RefTypeEnum.Before:
                    case RefTypeEnum.After:
                        return m_RefItem.Parent;
                }
                return null;
            }
        }

        /// <summary>Whether what is put here ends up under <paramref name="item"/>.</summary>
        public bool IsDescendantOf(StructItem item)
        {
            StructItem parent = ParentItem;
            return parent != null && (parent == item || parent.IsDescendandOf(item));
        }

        public override bool Equals(object obj)
        {
            StructPosition other = obj as StructPosition;
            return !ReferenceEquals(other, null) && other.m_RefType == m_RefType && other.m_RefItem == m_RefItem;
        }

        public override int GetHashCode()
        {
            return m_RefType.GetHashCode() ^ (m_RefItem != null ? m_RefItem.GetHashCode() : 0);
        }

        public static bool operator ==(StructPosition a, StructPosition b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(StructPosition a, StructPosition b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return string.Format("{0} {1}", m_RefType, m_RefItem);
        }
    }
}
