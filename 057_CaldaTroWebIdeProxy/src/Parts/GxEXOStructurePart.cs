using CaldaTro.Common.Parts;

namespace CaldaTro.WebIdeProxy.Parts
{
    /// <summary>
    /// The web side of an external object's structure.
    /// </summary>
    public class GxEXOStructurePart : GxKBObjectPart
    {
        private EXOStructurePart m_part;

        internal GxEXOStructurePart(EXOStructurePart part) : base(part)
        {
            m_part = part;
        }
    }
}
