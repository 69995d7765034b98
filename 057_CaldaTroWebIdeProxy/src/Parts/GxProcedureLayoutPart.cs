using CaldaTro.Common.Parts;

namespace CaldaTro.WebIdeProxy.Parts
{
    /// <summary>
    /// The web side of a procedure's layout part.
    /// </summary>
    public class GxProcedureLayoutPart : GxKBObjectPart
    {
        internal LayoutPart m_layout;

        internal GxProcedureLayoutPart(LayoutPart part) : base(part)
        {
            m_layout = part;
        }
    }
}
