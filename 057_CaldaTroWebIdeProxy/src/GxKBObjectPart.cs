using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.WebIdeProxy
{
    /// <summary>
    /// The web side of a part of a KB object; the typed parts derive from it.
    /// </summary>
    public class GxKBObjectPart
    {
        private KBObjectPart m_part;

        public GxKBObjectPart(KBObjectPart part)
        {
            m_part = part;
        }

        public KBObjectPart InnerPart
        {
            get { return m_part; }
        }

        public virtual GxEntityKey OwnerKey
        {
            get { return new GxEntityKey(m_part == null ? null : m_part.KBObject.Key); }
        }
    }
}
