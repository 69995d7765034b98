using CaldaTro.Common.Parts;

namespace CaldaTro.WebIdeProxy.Parts
{
    /// <summary>
    /// The web side of a subtype group's structure.
    /// </summary>
    public class GxGroupStructurePart : GxKBObjectPart
    {
        private GroupStructurePart m_part;

        internal GxGroupStructurePart(GroupStructurePart part) : base(part)
        {
            m_part = part;
        }
    }
}
