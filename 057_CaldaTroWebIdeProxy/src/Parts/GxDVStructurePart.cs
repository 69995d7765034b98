using CaldaTro.Common.Parts;

namespace CaldaTro.WebIdeProxy.Parts
{
    /// <summary>
    /// The web side of a data view's structure.
    /// </summary>
    public class GxDVStructurePart : GxKBObjectPart
    {
        private DataViewStructurePart m_part;

        internal GxDVStructurePart(DataViewStructurePart part, GxKBObject owner) : base(part)
        {
            m_part = part;
            m_owner = owner;
        }

        private GxKBObject m_owner;
    }
}
