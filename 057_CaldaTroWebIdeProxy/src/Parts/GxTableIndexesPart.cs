using CaldaTro.Common.Parts;

namespace CaldaTro.WebIdeProxy.Parts
{
    /// <summary>
    /// The web side of a table's indexes.
    /// </summary>
    public class GxTableIndexesPart : GxKBObjectPart
    {
        private TableIndexesPart m_part;

        internal GxTableIndexesPart(TableIndexesPart part, GxKBObject owner) : base(part)
        {
            m_part = part;
            m_owner = owner;
        }

        private GxKBObject m_owner;
    }
}
