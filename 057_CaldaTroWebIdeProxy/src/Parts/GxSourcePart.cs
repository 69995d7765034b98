using System.Collections.Generic;
using CaldaTro.WebIdeProxy.Helpers;

namespace CaldaTro.WebIdeProxy.Parts
{
    /// <summary>
    /// Any source-bearing part (rules, events, conditions, procedure ...) seen through one type: its
    /// text, the references found in it and the key of its object.
    /// </summary>
    public class GxSourcePart
    {
        private IGxSourcePart m_part;

        internal GxSourcePart(IGxSourcePart part)
        {
            m_part = part;
        }

        public string Source
        {
            get { return m_part.Source; }
            set { m_part.Source = value; }
        }

        public List<SourceReference> References
        {
            get { return m_part.References; }
        }

        public GxEntityKey OwnerKey
        {
            get { return m_part.OwnerKey; }
        }
    }
}
