using CaldaTro.Common.Parts;

namespace CaldaTro.WebIdeProxy.Parts
{
    /// <summary>
    /// The web side of a table's structure.
    /// </summary>
    public class GxTableStructurePart : GxKBObjectPart
    {
        private TableStructurePart m_part;

        internal GxTableStructurePart(TableStructurePart part, GxKBObject owner) : base(part)
        {
            m_part = part;
            m_owner = owner;
        }

        private GxKBObject m_owner;
    }
}
